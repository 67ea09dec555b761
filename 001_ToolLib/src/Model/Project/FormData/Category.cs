/*
 * Builds a tree of categories from XML, each holding child categories and grid widgets chosen by
 * element name. It then drives load, evaluation and modified tracking down that tree. Construction
 * recurses: a category builds its child categories first, then its widgets from the Settings
 * element, and only then registers itself by name. Load, Eval and ClearAllModified each handle
 * child categories before widgets, and ModifiedDescendant reports whether anything in the subtree
 * changed.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Linq;
using static ToolLib.Model.Expression.ExpressionParser;
using ToolLib.Model.Expression;

namespace ToolLib.Model.Project.FormData {

	public class CategoryHolder {

		public readonly IEnumerable<Category> Categories;

		public CategoryHolder (XmlNode element, Dictionary<string, IPropertyContainer> propertyContainer) {

			var categories = new List<Category>();

			// Only direct Category children are taken, in document order; when there are none the
			// list is empty.
			var catNodes = element.SelectNodes("Category");

			//子カテゴリのリストを作る
			foreach (XmlNode node in catNodes) {
				categories.Add(new Category(node, propertyContainer));
			}

			Categories = categories;

		}
	}

	public class Category : IPropertyContainer, ICategory {

		XmlNode Element = null;

		public readonly string Name;

		ExpressionalProperty<bool> visible = null;
		ExpressionalProperty<bool> detail = null;

		readonly MixedStringProperty caption = null;
		readonly MixedStringProperty description = null;

		readonly CategoryHolder categoryHolder = null;
		readonly IEnumerable<IWidgetOnGridInternal> widgets = null;

		public Category (XmlNode element, Dictionary<string, IPropertyContainer> propertyContainers) {

			Name = element.Attributes["Name"].Value;

			caption = new MixedStringProperty(element.SelectSingleNode("Caption"));
			description = new MixedStringProperty(element.SelectSingleNode("Description"));

			//子カテゴリのリストを作る
			categoryHolder = new CategoryHolder(element, propertyContainers);

			var itemList = new List<IWidgetOnGridInternal>();

			//アイテムのリストを作る
			foreach (XmlNode node in element.SelectSingleNode("Settings").ChildNodes) {

				IWidgetOnGridInternal item = null;

				if (node.NodeType == XmlNodeType.Element) {

					// The tag name picks the widget class; an unknown tag aborts the whole tree
					// build with an ArgumentException.
					switch (node.Name) {
					case "Static":
						item = new StaticText(node, propertyContainers);
						break;
					case "Check":
						item = new CheckBoxWidget(node, propertyContainers);
						break;
					case "DropList":
						item = new DropListBox(node, propertyContainers);
						break;
					case "NumEdit":
						item = new NumEditBox(node, propertyContainers);
						break;
					case "AuthListNumEdit":
						item = new AuthListNumEditBox(node, propertyContainers);
						break;
					case "TextEdit":
						item = new TextEditBox(node, propertyContainers);
						break;
					case "FirmwareLoadWidget":
						item = new FirmwareLoadWidget(node, propertyContainers);
						break;
					case "MppmDropList":
						item = new MppmDropListBox(node, propertyContainers);
						break;
					default:
						throw new ArgumentException("Unknown widget type detected.");
					}

					//リストに追加する
					itemList.Add(item);
				}
			}

			this.widgets = itemList;

			if (!string.IsNullOrEmpty(Name)) {
				Util.Add(propertyContainers, Name, this);
			}

			this.Element = element;
		}

		public void Load (RomImageFieldDictionary fieldDictionary,
			Dictionary<string, IPropertyContainer> propertyContainers,
			ExpressionParser parser) {

			// Both flags default to true. Until Load runs these fields are null, so Visible,
			// Select, Eval and ClearAllModified cannot be used.
			visible = new ExpressionalProperty<bool>(Element.Attributes["Visible"], true, parser);
			detail = new ExpressionalProperty<bool>(Element.Attributes["Detail"], true, parser);

			//子カテゴリ
			foreach (var cat in categoryHolder.Categories) {
				// Children are loaded after this category's own flags, with child categories
				// before widgets.
				cat.Load(fieldDictionary, propertyContainers, parser);
			}

			//子ウィジェット
			foreach (var wdg in this.widgets) {
				wdg.Load(fieldDictionary, propertyContainers, parser);
			}

		}

		public bool Visible {
			get {
				return visible.Value && detail.Value;
			}
		}

		public bool Select {
			get {
				return visible.Value;
			}
		}

		public string Caption {
			get {
				return caption.Text;
			}
		}

		public string FullPath {
			get {
				// FullPath is the caption itself, and IsShowFullPath is always false, so no
				// ancestor path is assembled here.
				return caption.Text;
			}
		}

		public bool IsShowFullPath {
			get {
				return false;
			}
		}

		public string Description {
			get {
				return description.Text;
			}
		}

		public IEnumerable<ICategory> Categories {
			get {
				return categoryHolder.Categories;
			}
		}

		public IEnumerable<IWidgetOnGrid> Widgets {
			get {
				return this.widgets;
			}
		}

		public void ClearAllModified () {

			//子カテゴリ
			foreach (Category cat in categoryHolder.Categories) {
				cat.ClearAllModified();
			}

			//子ウィジェット
			foreach (IWidgetOnGridInternal wdg in widgets) {
				wdg.ClearModified();
			}

			var AllExp = new List<ExpressionalProperty<bool>>() {
				visible,
				detail
			};

			foreach (ExpressionalProperty<bool> exProp in AllExp) {
				exProp.ClearModified();
			}

			this.Modified = false;
		}

		public bool ModifiedDescendant {
			get {

				//カテゴリウィジェット
				var categories = categoryHolder.Categories.AsParallel();
				if (categories.Any(category => category.ModifiedDescendant)) {
					return true;
				}

				var widgetsOnGrid = this.widgets.AsParallel();
				if (widgetsOnGrid.Any(item => item.Modified)) {
					return true;
				}

				if (this.Modified) {
					return true;
				}

				return false;
			}
		}

		/// <summary>
		/// Raised by Eval when the caption, the description or an expression flag changes; lowered
		/// only by ClearAllModified.
		/// </summary>
		public bool Modified { get; private set; }

		public void Eval () {

			var AllMixedStrProp = new List<MixedStringProperty>() {
				caption,
				description
			};

			foreach (MixedStringProperty prop in AllMixedStrProp) {
				var OldText = prop.Text;
				// Each text is compared before and after Update, so a changed text marks the
				// category modified.
				prop.Update();
				if (OldText != prop.Text) {
					this.Modified = true;
				}
			}

			var AllExpProp = new List<ExpressionalProperty<bool>>() {
				visible,
				detail
			};

			foreach (ExpressionalProperty<bool> exp in AllExpProp) {
				exp.Update();
				if (exp.Modified) {
					this.Modified = true;
				}
			}

			//child cat.
			foreach (var cat in categoryHolder.Categories) {
				cat.Eval();
			}

			//child wdc.
			foreach (var wdc in widgets) {
				wdc.Eval();
			}

		}

	}

}
