/*
 * Defines the grid widget contracts in three layers. IWidgetOnGridCore holds the value properties
 * shared by all widget kinds: the numeric value, check and list selections, text, and binary data
 * with their size limits. IWidgetOnGrid adds what the view needs for file selectors, certificate
 * operations and firmware load buttons. IWidgetOnGridInternal adds model-side loading, evaluation
 * and modified tracking. It is also a parser property container, so expressions can read widget
 * properties. WidgetType tells which of these properties a given widget uses.
 */
using System.Collections.Generic;
using ToolLib.Model.Expression;

namespace ToolLib.Model.Project.FormData
{
    public enum WidgetTypeOnGrid
    {
        StaticText,
        CheckBox,
        DropListBox,
        DecNumEditBox,
        HexNumEditBox,
        AuthListNumEditBox,
        TextEditBox,
        BinaryEditBox,
        FileSelector,
        FunctionListBox,
        BottomPanelDropListBox,
        BottomPanelCheckBox,
        FirmwareLoadWidget,
        MppmDropListBox
    }

    public interface IWidgetOnGridCore
    {
        string Caption { get; }
        string UnitText { get; }

        string Description { get; }

        bool ReadOnly { get; }

        bool Visible { get; }

        bool Select { get; }

        long Value { get; set; }
        long ValueWithoutActions { get; set; }
        WidgetTypeOnGrid WidgetType { get; }
        
        IEnumerable<IWidgetCheckBoxItem> CheckItems { get; }
        IWidgetCheckBoxItem SelectedCheckItem { get; set; }
        IEnumerable<IWidgetDropListItem> ListItems { get; }
        IWidgetDropListItem SelectedListItem { get; set; }
        int ValueBitWidth { get; }
        
        string Text { get; set; }
        int TextMaxLength { get; }
        
        byte[] BinaryData { get; set; }
        int BinaryMaxLength { get; }
    }

    public interface IWidgetOnGrid : IWidgetOnGridCore
    {
        IFileSelectorDetail FileSelectorDetail { get; }
        
        IEnumerable<IOperationItem> OperationItems { get; }
        IOperationItem SelectedOperationItem { get; set; }
        void ExecuteCertOperation(object obj);

        string ButtonText { get; }
        CheckBoxState FirmwareLoadWidgetCheckState { get; set; }
        bool ButtonEnabled { get; }
        bool AllowEmpty { get; }
    }

    public interface IWidgetOnGridInternal : IWidgetOnGrid, IWidgetOnGridCore, ExpressionParser.IPropertyContainer
    {
        bool Modified { get; }
        string Name { get; }
        void Eval();

        /// <summary>
        /// Load receives the ROM image field dictionary, the named property containers and the
        /// shared parser, which is the same kind of parser that action and assertion holders take.
        /// </summary>
        void Load(RomImageFieldDictionary fieldDictionary, Dictionary<string, ExpressionParser.IPropertyContainer> propertyContainers, ExpressionParser parser);
        /// <summary>
        /// Modified stays reported until ClearModified is called.
        /// </summary>
        void ClearModified();
    }
}
