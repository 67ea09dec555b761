/*
 * Gives every member of the grid widget interface a virtual default that throws
 * NotImplementedException. A concrete widget therefore overrides only the members that apply to
 * it; for example, the text edit box overrides Text, Caption and Modified, but not Value or
 * BinaryData. A call to a member the widget does not override fails at run time, not at compile
 * time, so callers must use only the members that fit the widget's kind. Load, Eval and
 * ClearModified also throw here, so any widget that is loaded or evaluated has to override them.
 */
using System.Collections.Generic;
using ToolLib.Model.Expression;
using static ToolLib.Model.Expression.ExpressionParser;

namespace ToolLib.Model.Project.FormData
{
    /// <summary>
    /// Covers the whole interface, so each subclass compiles while declaring only the overrides it
    /// needs.
    /// </summary>
    public abstract class WidgetOnGridInternal : IWidgetOnGridInternal {
        public virtual bool AllowEmpty {
            get {
                throw new System.NotImplementedException();
            }
        }

        /// <summary>
        /// Both accessors throw. An override that declares only a getter still inherits this
        /// throwing setter, because an overriding property replaces only the accessors it declares.
        /// </summary>
        public virtual byte[] BinaryData {
            get {
                throw new System.NotImplementedException();
            }
            set {
                throw new System.NotImplementedException();
            }
        }

        public virtual int BinaryMaxLength {
            get {
                throw new System.NotImplementedException();
            }
        }

        public virtual bool ButtonEnabled {
            get {
                throw new System.NotImplementedException();
            }
        }

        public virtual string ButtonText {
            get {
                throw new System.NotImplementedException();
            }
        }

        public virtual string Caption {
            get {
                throw new System.NotImplementedException();
            }
        }

        public virtual IEnumerable<IWidgetCheckBoxItem> CheckItems {
            get {
                throw new System.NotImplementedException();
            }
        }

        public virtual string Description {
            get {
                throw new System.NotImplementedException();
            }
        }

        public virtual IFileSelectorDetail FileSelectorDetail {
            get {
                throw new System.NotImplementedException();
            }
        }

        /// <summary>
        /// This property is read-write like BinaryData, so a getter-only override leaves
        /// assignments throwing.
        /// </summary>
        public virtual CheckBoxState FirmwareLoadWidgetCheckState {
            get {
                throw new System.NotImplementedException();
            }
            set {
                throw new System.NotImplementedException();
            }
        }

        public virtual IEnumerable<IWidgetDropListItem> ListItems {
            get {
                throw new System.NotImplementedException();
            }
        }

        public virtual bool Modified {
            get {
                throw new System.NotImplementedException();
            }
        }

        public virtual string Name {
            get {
                throw new System.NotImplementedException();
            }
        }

        public virtual IEnumerable<IOperationItem> OperationItems {
            get {
                throw new System.NotImplementedException();
            }
        }

        public virtual bool ReadOnly {
            get {
                throw new System.NotImplementedException();
            }
        }

        /// <summary>
        /// Select and Visible are separate members; TextEditBox derives Visible from two flags and
        /// Select from one.
        /// </summary>
        public virtual bool Select {
            get {
                throw new System.NotImplementedException();
            }
        }

        public virtual IWidgetCheckBoxItem SelectedCheckItem {
            get {
                throw new System.NotImplementedException();
            }
            set {
                throw new System.NotImplementedException();
            }
        }

        public virtual IWidgetDropListItem SelectedListItem {
            get {
                throw new System.NotImplementedException();
            }
            set {
                throw new System.NotImplementedException();
            }
        }

        public virtual IOperationItem SelectedOperationItem {
            get {
                throw new System.NotImplementedException();
            }
            set {
                throw new System.NotImplementedException();
            }
        }

        /// <summary>
        /// TextEditBox overrides both accessors. Its setter limits the text using TextMaxLength, so
        /// that member must be overridden as well.
        /// </summary>
        public virtual string Text {
            get {
                throw new System.NotImplementedException();
            }
            set {
                throw new System.NotImplementedException();
            }
        }

        public virtual int TextMaxLength {
            get {
                throw new System.NotImplementedException();
            }
        }

        public virtual string UnitText {
            get {
                throw new System.NotImplementedException();
            }
        }

        /// <summary>
        /// Value and ValueWithoutActions are independent virtual members: overriding one does not
        /// supply the other, and each one throws until it is overridden.
        /// </summary>
        public virtual long Value {
            get {
                throw new System.NotImplementedException();
            }
            set {
                throw new System.NotImplementedException();
            }
        }

        public virtual int ValueBitWidth {
            get {
                throw new System.NotImplementedException();
            }
        }

        public virtual long ValueWithoutActions {
            get {
                throw new System.NotImplementedException();
            }
            set {
                throw new System.NotImplementedException();
            }
        }

        public virtual bool Visible {
            get {
                throw new System.NotImplementedException();
            }
        }

        /// <summary>
        /// Each subclass returns its own tag; for example, TextEditBox returns
        /// WidgetTypeOnGrid.TextEditBox.
        /// </summary>
        public virtual WidgetTypeOnGrid WidgetType {
            get {
                throw new System.NotImplementedException();
            }
        }

        public virtual void ClearModified() {
            throw new System.NotImplementedException();
        }

        public virtual void Eval() {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// The argument is untyped, and what it means is left entirely to the overrides.
        /// </summary>
        public virtual void ExecuteCertOperation(object obj) {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// Receives the field dictionary, the property-container registry and the parser after
        /// construction. TextEditBox uses them to build its bindings and expressions.
        /// </summary>
        public virtual void Load(RomImageFieldDictionary fieldDictionary, Dictionary<string, IPropertyContainer> propertyContainers, ExpressionParser parser) {
            throw new System.NotImplementedException();
        }
    }
}
