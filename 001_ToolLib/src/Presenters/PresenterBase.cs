/*
 * Keeps the view and copies ModelHolderCore.Model when constructed, so the model must be set
 * before any presenter is created.
 */
namespace ToolLib.Presenters
{
    public abstract class PresenterBase<TView>
    {
        protected Model.IModelCore Model;
        protected TView View { get; }

        protected PresenterBase(TView view)
        {
            View = view;

            Model = ToolLib.Model.ModelHolderCore.Model;
        }
    }
}
