/*
 * Binds a two-state check box on the grid to one ROM image field, mapping each state to the value
 * written to that field. Setup happens in two phases. The constructor reads the name and text
 * properties and registers the widget by name. Load then builds the expression flags, the on and
 * off items, the binding, actions and assertions, and applies any default. A Value write looks up
 * the item matching the requested value, runs widget then item assertions, stores the value, then
 * runs widget then item actions.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using System.Collections.Generic;
using ToolLib.Model.Expression;
using static ToolLib.Model.Expression.ExpressionParser;

namespace ToolLib.Model.Project.FormData {

	public class CheckBoxWidget : WidgetOnGridInternal, IPropertyContainer {

		/// <summary>
		/// One selectable state, with the field value it stands for and its own optional actions
		/// and assertions.
		/// </summary>
		public class ItemClass : IWidgetCheckBoxItem {

			public readonly long Value;
			public readonly CheckBoxState State;

			public readonly MultiActionsHolder Actions;
			public readonly MultiAssertionsHolder Assertions;

			public ItemClass (XmlNode item, ExpressionParser parser) {

				Value = Util.ToInt64(item.Attributes["Value"].Value);

				// Only the exact strings on and off are accepted; anything else throws.
				switch (item.Attributes["State"].Value) {
				case "on":  State = CheckBoxState.On;   break;
				case "off": State = CheckBoxState.Off;  break;
				default: throw new ArgumentException("Unknown checkbox state detected.");
				}

				var actionsNode = item.SelectSingleNode("Actions");
				if (actionsNode != null) {
					// Actions and Assertions stay null when their element is missing, and a null
					// holder means nothing to run or check.
					Actions = new MultiActionsHolder(actionsNode, parser);
				}

				var assertionsNode = item.SelectSingleNode("Assertions");
				if (assertionsNode != null) {
					Assertions = new MultiAssertionsHolder(assertionsNode, parser);
				}

			}

			CheckBoxState IWidgetCheckBoxItem.State {
				get {
					return this.State;
				}
			}

		}

		/// <summary>
		/// Works like the numeric widget's binding, but lookup failures are not wrapped, so their
		/// exceptions propagate unchanged.
		/// </summary>
		public class BindClass {

			public readonly RomImageField Field;

			public BindClass (XmlNode bind, RomImageFieldDictionary fieldDictionary) {

				if (bind != null) {

					string fieldName = string.Empty;

					fieldName = bind.SelectSingleNode("Value").Attributes["Field"].Value;

					Field = Util.Get(fieldDictionary, fieldName);

				} else {

					// With no Bind element the widget gets a standalone field built from fixed
					// arguments instead of one from the dictionary.
					Field = new RomImageField(new RomImageSection(0, 8), 0, 8);
				}

			}
		}

		XmlNode Element = null;

		string name { get; set; }
		ExpressionalProperty<bool> readOnly = null;
		ExpressionalProperty<bool> visible = null;
		ExpressionalProperty<bool> detail = null;

		public readonly bool Save;
		public long? Default { get; private set; }

		private readonly MixedStringProperty caption = null;
		private readonly MixedStringProperty unitText = null;
		private readonly MixedStringProperty description = null;

		public IDictionary<CheckBoxState, ItemClass> Items;
		public BindClass Bind;
		public MultiActionsHolder Actions;
		public MultiAssertionsHolder Assertions;

		public CheckBoxWidget (XmlNode element, Dictionary<string, IPropertyContainer> propertyContainers) {

			name = element.Attributes["Name"].Value;
			Save = Util.ToBoolean(element.Attributes["Save"].Value);

			caption = new MixedStringProperty(element.SelectSingleNode("Caption"));
			var node = element.SelectSingleNode("UnitText");
			if (node == null) {
				unitText = new MixedStringProperty("");
			} else {
				unitText = new MixedStringProperty(node);
			}
			description = new MixedStringProperty(element.SelectSingleNode("Description"));

			// An empty name skips registration in propertyContainers.
			if (!string.IsNullOrEmpty(name)) {
				Util.Add(propertyContainers, name, this);
			}

			Element = element;

		}

		public override void Load (RomImageFieldDictionary fieldDictionary,
			Dictionary<string, IPropertyContainer> propertyContainers,
			ExpressionParser parser) {

			// ReadOnly defaults to false, and Visible and Detail default to true; these fields
			// stay null until Load.
			readOnly = new ExpressionalProperty<bool>(Element.Attributes["ReadOnly"], false, parser);
			visible = new ExpressionalProperty<bool>(Element.Attributes["Visible"], true, parser);
			detail = new ExpressionalProperty<bool>(Element.Attributes["Detail"], true, parser);

			//デフォルトの値がなければnull
			if (Element.Attributes["Default"] != null) {
				// Evaluated once here with 0 as its default argument; Eval does not recompute it.
				var Evaltor = new ExpressionalProperty<long>(Element.Attributes["Default"].Value, 0, parser);
				Evaltor.Update();
				Default = Evaltor.Value;
			} else {
				Default = null;
			}

			//各アイテムについての処理
			var items = new Dictionary<CheckBoxState, ItemClass>();
			// Items are keyed by state, so at most one On item and one Off item can exist; a
			// repeated state throws instead of replacing the first.
			foreach (XmlNode node in Element.SelectNodes("Items/Item")) {

				var item = new ItemClass(node, parser);

				if (items.Count != 0) {
					for (int i = 0; i < items.Count; i++) {
						if (items.ContainsKey(item.State)) {
							throw new Exception("Items/Item/State is duplicated.");
						}
					}
				}

				items.Add(item.State, item);
			}

			Items = items;

			//bind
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

			//ロード時、ここでデフォルト値を適用する
			//これをやってからでないと、Valueがおかしくなるかも・・
			long DefaultValue;
			try {
				// When there is no default, the bound field is read here, so a null binding
				// surfaces as a NullReferenceException with a clearer message.
				DefaultValue = Default != null ? Default.Value : Bind.Field.Value;
			} catch (NullReferenceException) {
				throw new NullReferenceException("Default attribute or Bind element is incorrect.");
			}
			if (Default != null) {
				// The default is written straight to the field, skipping assertions and actions.
				Bind.Field.Value = DefaultValue;
			}

			// Starts the widget unmodified, with its expression flags cleared too.
			ClearModified();
		}

		public override string Name {
			get { return name; }
		}

		[Expression("ReadOnly")]
		public override bool ReadOnly {
			get { return readOnly.Value; }
		}

		[Expression("Visible")]
		public override bool Visible {
			get { return visible.Value && detail.Value; }
		}

		public override bool Select {
			get { return visible.Value; }
		}

		[Expression("Caption")]
		public override string Caption {
			get { return caption.Text; }
		}

		public override string UnitText {
			get {
				return unitText.Text;
			}
		}

		public override string Description {
			get { return description.Text; }
		}

		public override WidgetTypeOnGrid WidgetType {
			get { return WidgetTypeOnGrid.CheckBox; }
		}

		public override IEnumerable<IWidgetCheckBoxItem> CheckItems {
			get { return this.Items.Values; }
		}

		public override IWidgetCheckBoxItem SelectedCheckItem {
			get {

				// Returns the first item whose Value equals the stored field value, or null when
				// the field holds a value that no item maps to.
				foreach (KeyValuePair<CheckBoxState, ItemClass> item in Items) {
					if (Bind.Field.Value == item.Value.Value) {
						return item.Value;
					}
				}

				return null;
			}
			set {
				// The setter expects an ItemClass, so other IWidgetCheckBoxItem implementations
				// fail the cast. It routes through Value, so assertions and actions run.
				this.Value = ((ItemClass)value).Value;
			}
		}

		[Expression("Value")]
		public override long Value {
			get {
				return Bind.Field.Value;
			}
			set {

				// Writing the current value does nothing. For example, with items On=1 and Off=0
				// and the field at 0, setting 1 finds the On item, runs widget then On assertions,
				// stores 1 and runs widget then On actions. Setting 2 matches no item and throws
				// an ArgumentException.
				if (Bind.Field.Value != value) {

					//y更新したというフラグをセット
					modified = true;

					//選択されたアイテムからもらう
					foreach (KeyValuePair<CheckBoxState, ItemClass> item in this.Items) {
						if (item.Value.Value == value) {

							//Assertions が 有効でないなら抜ける
							if (!(this.Assertions?.Run() ?? true) || !(item.Value.Assertions?.Run() ?? true)) {
								return;
							}

							this.Bind.Field.Value = value;

							//Actionsが有効なら実行する
							this.Actions?.Run();
							// Widget actions run before the chosen item's actions.
							item.Value.Actions?.Run();

							return;
						}
					}

					throw new ArgumentException("Wrong state selected.");
				}
			}
		}

		[Expression("ValueWithoutActions")]
		public override long ValueWithoutActions {
			get {
				return Value;
			}
			set {

				// Same lookup, assertion order and exception as Value, but no actions run after
				// the write.
				if (Bind.Field.Value != value) {

					//y更新したというフラグをセット
					modified = true;

					//選択されたアイテムからもらう
					foreach (KeyValuePair<CheckBoxState, ItemClass> item in this.Items) {
						if (item.Value.Value == value) {

							//Assertions が 有効でないなら抜ける
							if (!(this.Assertions?.Run() ?? true) || !(item.Value.Assertions?.Run() ?? true)) {
								return;
							}

							this.Bind.Field.Value = value;

							return;
						}
					}

					throw new ArgumentException("Wrong state selected.");
				}
			}
		}

		public override bool Modified {
			get { return modified; }
		}

		/// <summary>
		/// Backing state for Modified, set by Value writes and by Eval.
		/// </summary>
		bool modified { get; set; }

		public override void ClearModified () {

			modified = false;

			var ExpPropList = new List<ExpressionalProperty<bool>>() {
				readOnly,
				visible,
				detail
			};

			foreach (var exp in ExpPropList) {
				exp.ClearModified();
			}
		}

		/// <summary>
		/// このウィジェットを含むブロックが、ウィジェット以外の部分でModifyがあることを示す
		/// </summary>
		public bool Dirty {
			// Always false here.
			get { return false; }
		}

		public override void Eval () {

			var AllMixedStrProp = new List<MixedStringProperty>() {
				caption,
				unitText,
				description
			};

			foreach (MixedStringProperty prop in AllMixedStrProp) {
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

			foreach (var exp in AllExpProp) {
				exp.Update();
				// Any changed text or expression flag sets modified, which stays set until
				// ClearModified.
				if (exp.Modified) {
					modified = true;
				}
			}

		}
	}

}
