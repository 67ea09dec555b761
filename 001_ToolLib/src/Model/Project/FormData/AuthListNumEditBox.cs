/*
 * Binds a numeric grid widget to one field of the ROM image, with caption, unit text, description
 * and read-only and visibility flags driven by expressions. Setup happens in two phases. The
 * constructor reads the name and text properties and registers the widget by name in the shared
 * container dictionary. Load then builds the expression flags, the default, the binding and the
 * action and assertion holders. Value writes run the assertions first, store to the bound field,
 * and run actions only when the stored value changes, while Eval re-evaluates the properties and
 * raises a modified flag that only ClearModified lowers.
 */
using System.Xml;
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using ToolLib.Model.Expression;
using static ToolLib.Model.Expression.ExpressionParser;

namespace ToolLib.Model.Project.FormData {

	public class AuthListNumEditBox : WidgetOnGridInternal, IPropertyContainer {

		/// <summary>
		/// Resolves which ROM image field the widget reads and writes.
		/// </summary>
		public class BindClass {

			public readonly RomImageField Field;

			public BindClass(XmlNode bind, RomImageFieldDictionary fieldDictionary) {

				if (bind != null) {

					var fieldName = string.Empty;

					// Any failure while reading the Value node or its Field attribute, or while
					// looking up the dictionary, is rethrown with the field name in the message;
					// the name is still empty if the node or attribute itself was missing.
					try {

						fieldName = bind.SelectSingleNode("Value").Attributes["Field"].Value;

						Field = Util.Get(fieldDictionary, fieldName);

					} catch (System.Exception) {

						throw new System.Exception("FieldName : " + "\"" + fieldName + "\"" + " is incorrect." + "\n" +
							"(NumEdit/Bind)");
					}

				} else {

					// With no Bind element the widget gets its own field built from fixed
					// arguments instead of one from the dictionary, so Value still has storage to
					// read and write.
					Field = new RomImageField(new RomImageSection(0, 8), 0, 8);
				}
			}
		}

		XmlNode Element = null;

		string name = null;
		ExpressionalProperty<bool> readOnly = null;
		ExpressionalProperty<bool> visible = null;
		ExpressionalProperty<bool> detail = null;
		bool allowEmpty = false;

		public readonly bool Save;
		public long? Default;

		readonly MixedStringProperty caption = null;
		readonly MixedStringProperty unitText = null;
		readonly MixedStringProperty description = null;

		public BindClass Bind;

		public MultiActionsHolder Actions;
		public MultiAssertionsHolder Assertions;

		/// <summary>
		/// Set by Value writes that change the field and by Eval; cleared only by ClearModified.
		/// </summary>
		bool modified = false;

		public AuthListNumEditBox (XmlNode element, Dictionary<string, IPropertyContainer> propertyContainers) {

			// Name and Save are required; if either is missing the indexer returns null and the
			// .Value access throws.
			name = element.Attributes["Name"].Value;
			Save = Util.ToBoolean(element.Attributes["Save"].Value);

			caption = new MixedStringProperty(element.SelectSingleNode("Caption"));
			var node = element.SelectSingleNode("UnitText");
			if (node == null) {
				// A missing UnitText element falls back to empty text, while Caption and
				// Description nodes are passed on even when absent.
				unitText = new MixedStringProperty("");
			} else {
				unitText = new MixedStringProperty(node);
			}
			description = new MixedStringProperty(element.SelectSingleNode("Description"));

			// An empty name skips registration, so such a widget cannot be looked up through
			// propertyContainers.
			if (!string.IsNullOrEmpty(Name)) {
				Util.Add(propertyContainers, Name, this);
			}

			// Kept so Load can read the remaining attributes later.
			this.Element = element;
		}

		public override void Load (RomImageFieldDictionary fieldDictionary,
		  Dictionary<string, IPropertyContainer> propertyContainers,
		  ExpressionParser parser) {

			// These fields are null until Load runs, so ReadOnly, Visible, Select, ClearModified
			// and Eval must not be used before it. ReadOnly defaults to false, and Visible and
			// Detail default to true.
			readOnly = new ExpressionalProperty<bool>(Element.Attributes["ReadOnly"], false, parser);
			visible = new ExpressionalProperty<bool>(Element.Attributes["Visible"], true, parser);
			detail = new ExpressionalProperty<bool>(Element.Attributes["Detail"], true, parser);

			// AllowEmpty is required and, unlike the flags above, is a fixed boolean rather than
			// an expression.
			allowEmpty = Util.ToBoolean(Element.Attributes["AllowEmpty"].Value);

			if (Element.Attributes["Default"] != null) {
				// The default is an expression evaluated once here, with 0 as its default
				// argument; Eval does not recompute it.
				var Evaltor = new ExpressionalProperty<long>(Element.Attributes["Default"].Value, 0, parser);
				Evaltor.Update();
				Default = Evaltor.Value;
			} else {
				Default = null;
			}

			var bind = Element.SelectSingleNode("Bind");
			Bind = new BindClass(bind, fieldDictionary);

			var actionsNode = Element.SelectSingleNode("Actions");
			if (actionsNode != null) {
				Actions = new MultiActionsHolder(actionsNode, parser);
			} else {
				Actions = null;
			}

			var assertionsNode = Element.SelectSingleNode("Assertions");
			if (assertionsNode != null) {
				Assertions = new MultiAssertionsHolder(assertionsNode, parser);
			} else {
				Assertions = null;
			}

			//→（あれば）この時点でデフォルト値の書き込みも行う
			if (Default != null) {
				// The default is written straight to the field, bypassing assertions, actions and
				// the modified flag.
				Bind.Field.Value = Default.Value;
			}
		}


		public override string Name {
			get {
				return name;
			}
		}

		[Expression("ReadOnly")]
		public override bool ReadOnly {
			get {
				return readOnly.Value;
			}
		}

		[Expression("Visible")]
		public override bool Visible {
			get {
				// Shown only when both Visible and Detail are true, while Select depends on
				// Visible alone; with Visible true and Detail false the widget is hidden but
				// Select stays true.
				return visible.Value && detail.Value;
			}
		}

		public override bool Select {
			get {
				return visible.Value;
			}
		}

		public override bool AllowEmpty {
			get {
				return allowEmpty;
			}
		}

		[Expression("Caption")]
		public override string Caption {
			get {
				return caption.Text;
			}
		}

		public override string UnitText {
			get {
				return unitText.Text;
			}
		}

		public override string Description {
			get {
				return description.Text;
			}
		}

		public override WidgetTypeOnGrid WidgetType {
			get {
				return WidgetTypeOnGrid.AuthListNumEditBox;
			}
		}

		[Expression("Value")]
		public override long Value {
			get {
				return Bind.Field.Value;
			}
			set {
				// Captured so that modified is set and Actions run only when the stored value
				// actually changes; writing the current value again only runs the assertions.
				var oldValue = Bind.Field.Value;

				//Assertionsが有効でないなら抜ける
				if (!(Assertions?.Run() ?? true))
					return;

				// Reached only when Assertions is null or its Run returned true; otherwise the
				// setter has already returned without writing.
				Bind.Field.Value = value;

				//値が変化したかどうか
				if (oldValue != Bind.Field.Value) {
					//更新したというフラグをセット
					modified = true;

					//Actionsが有効なら実行する
					Actions?.Run();
				}

			}
		}

		[Expression("ValueWithoutActions")]
		public override long ValueWithoutActions {
			get {
				return Value;
			}
			set {
				// Same assertion check and change detection as Value, but Actions are never run on
				// change.
				var oldValue = Bind.Field.Value;

				//Assertionsが有効でないなら抜ける
				if (!(Assertions?.Run() ?? true))
					return;

				Bind.Field.Value = value;

				//値が変化したかどうか
				if (oldValue != Bind.Field.Value) {
					//更新したというフラグをセット
					modified = true;
				}
			}
		}

		public override int ValueBitWidth {
			get {
				return (int)Bind.Field.bitwidth;
			}
		}

		public override bool Modified {
			get {
				return modified;
			}
		}

		public override void ClearModified () {
			// Resets this widget's flag and the flags of the three boolean expressions; the text
			// properties keep no flag, because Eval compares their text directly.
			modified = false;

			var ExpPropList = new List<ExpressionalProperty<bool>>() {
				readOnly,
				visible,
				detail
			};

			foreach (ExpressionalProperty<bool> exp in ExpPropList) {
				exp.ClearModified();
			}
		}

		public override void Eval () {

			var AllMixedStrProp = new List<MixedStringProperty>() {
				caption,
				unitText,
				description
			};

			foreach (MixedStringProperty prop in AllMixedStrProp) {
				// Each text is compared before and after Update, so any change in text marks the
				// widget modified.
				var OldText = prop.Text;
				prop.Update();
				if (OldText != prop.Text) {
					modified = true;
				}
			}

			var AllExpProp = new List<ExpressionalProperty<bool>>() {
				readOnly,
				visible,
				detail
			};

			foreach (ExpressionalProperty<bool> exp in AllExpProp) {
				exp.Update();
				// After Update each expression reports its own change; any one of them sets
				// modified, which stays set until ClearModified even if later evaluations change
				// nothing.
				if (exp.Modified) {
					modified = true;
				}
			}

		}
	}

}
