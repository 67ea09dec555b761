/*
 * Static slot for the model that PresenterBase reads when it is constructed.
 */
namespace ToolLib.Model
{
    public static class ModelHolderCore
    {
        public static IModelCore Model { get; set; }
    }
}
