/*
 * Reads a schema-validated device list XML file and exposes it in three forms: a flat list of
 * DeviceInfo entries, a tree of product families and categories for project-type selection, and a
 * lookup from a device GUID to the products grouped with it. The constructor must build the device
 * entries first, because both the tree and the GUID lookup resolve every Product ID through
 * DeviceDictionary, and an ID missing there throws KeyNotFoundException. Tree nodes keep only
 * their ID and a reference to that same dictionary, so captions, descriptions, GUIDs and device
 * files are looked up again on each access.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ToolLib.Model.Project;

namespace ToolLib.Model
{
    public class ProductManager:IProductManager
    {
        private List<ProductFamily> ProductFamilies;

        /// <summary>
        /// Keyed by device ID and filled by GetNode. Every tree node holds this same instance, so
        /// later changes, such as the Visible flags set in SearchCategory, show through all of
        /// them.
        /// </summary>
        public Dictionary<string, DeviceInfo> DeviceDictionary;
        /// <summary>
        /// Maps each device GUID to the full product list of the first DeviceType that names it;
        /// all GUIDs of one DeviceType share the same list object.
        /// </summary>
        Dictionary<Guid, IEnumerable<DeviceInfo>> productsDictionary;

        public ProductManager(string deviceListFilePath)
        {
            var deviceList = XmlLoaderCore.Load(deviceListFilePath, SchemaType.DeviceList).DocumentElement;

            DeviceDictionary = new Dictionary<string, DeviceInfo>();
            Nodes = GetNode(deviceList.SelectSingleNode("Nodes"));
            ProductFamilies = GetProductFamily(deviceList.SelectSingleNode("ProductFamilies"));
            // Reads the ProductFamilies element a second time, and SearchCategory also overwrites
            // each device's Visible flag from its Product element.
            MakeProductsDictionary(deviceList.SelectSingleNode("ProductFamilies"));
        }

        void MakeProductsDictionary(System.Xml.XmlNode productFamiliesXml)
        {
            productsDictionary = new Dictionary<Guid, IEnumerable<DeviceInfo>>();
            foreach (System.Xml.XmlNode productFamily in productFamiliesXml.SelectNodes("ProductFamily"))
            {
                SearchCategory(productFamily);
            }
        }

        /// <summary>
        /// Walks nested Category elements depth first, then handles this node's own DeviceType
        /// children. Each DeviceType's products become one list, and every GUID in it is mapped to
        /// that list unless an earlier DeviceType already claimed the GUID. For example, products A
        /// and B under one DeviceType give A.GUID to [A, B] and B.GUID to [A, B]; a later
        /// DeviceType listing A again leaves A's entry unchanged but still sets A.Visible.
        /// </summary>
        void SearchCategory(System.Xml.XmlNode xmlnode)
        {

            foreach (System.Xml.XmlNode category in xmlnode.SelectNodes("Category"))
            {
                SearchCategory(category);
            }

            foreach (System.Xml.XmlNode deviceType in xmlnode.SelectNodes("DeviceType"))
            {
                List<DeviceInfo> productsDeviceId = new List<DeviceInfo>();
                List<Guid> devicesInOneProduct = new List<Guid>();
                foreach (System.Xml.XmlNode product in deviceType.SelectNodes("Product"))
                {
                    string productId = product.Attributes["ID"].Value;
                    // A device listed under several DeviceTypes keeps the Visible value of the
                    // last one visited.
                    DeviceDictionary[productId].Visible = Util.ToBoolean(product.Attributes["Visible"].Value);
                    productsDeviceId.Add(DeviceDictionary[productId]);
                    devicesInOneProduct.Add(DeviceDictionary[productId].GUID);
                }
                foreach (Guid device in devicesInOneProduct)
                {
                    if (!productsDictionary.ContainsKey(device))
                    {
                        productsDictionary.Add(device, productsDeviceId);
                    }
                }
            }
        }

        /// <summary>
        /// Builds one ProductFamily per element, converting its Category and DeviceType children
        /// with GetCategory in document order.
        /// </summary>
        List<ProductFamily> GetProductFamily(System.Xml.XmlNode productFamiliesXml)
        {
            List<ProductFamily> result = new List<ProductFamily>();

            foreach (System.Xml.XmlNode productFamiliyXml in productFamiliesXml.SelectNodes("ProductFamily"))
            {
                ProductFamily productFamily = new ProductFamily();
                productFamily.ID = productFamiliyXml.Attributes["ID"].Value;
                productFamily.Visible = Util.ToBoolean(productFamiliyXml.Attributes["Visible"].Value);

                productFamily.CategoryList = new List<ProductFamily.CategoryClass>();
                foreach (System.Xml.XmlNode categoryXml in productFamiliyXml.SelectNodes("Category | DeviceType"))
                {
                    productFamily.CategoryList.Add(GetCategory(categoryXml));
                }
                productFamily.nodeDictionary = DeviceDictionary;
                result.Add(productFamily);
            }

            return result;
        }

        /// <summary>
        /// Converts a Category or DeviceType element recursively. Both kinds take nested Category
        /// and DeviceType children as subcategories; only a DeviceType gets Products, resolved from
        /// its Product IDs, while a Category gets an empty product list.
        /// </summary>
        ProductManager.ProductFamily.CategoryClass GetCategory(System.Xml.XmlNode categoryXml)
        {
            ProductManager.ProductFamily.CategoryClass result = new ProductManager.ProductFamily.CategoryClass();
            result.ID = categoryXml.Attributes["ID"].Value;
            result.Visible = Util.ToBoolean(categoryXml.Attributes["Visible"].Value);

            result.CategoryList = new List<ProductFamily.CategoryClass>();
            foreach (System.Xml.XmlNode subCategoryXml in categoryXml.SelectNodes("Category | DeviceType"))
            {
                result.CategoryList.Add(GetCategory(subCategoryXml));
            }

            List<IDeviceNode> devices = new List<IDeviceNode>();
            if(categoryXml.Name == "DeviceType")
            {
                foreach (System.Xml.XmlNode productXml in categoryXml.SelectNodes("Product"))
                {
                    devices.Add(DeviceDictionary[productXml.Attributes["ID"].Value]);
                }
            }
            result.Products = devices;

            result.nodeDictionary = DeviceDictionary;
            return result;

        }

        /// <summary>
        /// Creates one DeviceInfo per child of the Nodes element and registers it in
        /// DeviceDictionary under its ID. Name and Description must be present; GUID and DeviceFile
        /// may be absent.
        /// </summary>
        List<DeviceInfo> GetNode(System.Xml.XmlNode nodesXml)
        {
            List<DeviceInfo> result = new List<DeviceInfo>();
            foreach (System.Xml.XmlNode nodeXml in nodesXml.ChildNodes)
            {
                DeviceInfo node = new DeviceInfo();
                node.ID = nodeXml.Attributes["ID"].Value;
                node.Name = nodeXml.SelectSingleNode("Name").InnerText;
                node.Description = nodeXml.SelectSingleNode("Description").InnerText;
                // A missing or empty GUID becomes new Guid(), the same value for which GetProducts
                // returns an empty list.
                var temp = nodeXml.SelectSingleNode("GUID")?.InnerText;
                if (!string.IsNullOrEmpty(temp))
                {
                    node.GUID = new Guid(temp);
                }
                else
                {
                    node.GUID = new Guid();
                }

                node.DeviceFile = nodeXml.SelectSingleNode("DeviceFile")?.InnerText;

                result.Add(node);

                Util.Add<string, DeviceInfo>(DeviceDictionary, node.ID, node);
            }

            return result;
        }

        public List<DeviceInfo> Nodes
        {
            get; private set;
        }

        public IEnumerable<IProjectTypeTreeNode> ProjectTypeTree
        {
            get
            {
                return ProductFamilies;
            }
        }

        /// <summary>
        /// Returns the first node with this GUID that also has a device file, or null when there is
        /// none.
        /// </summary>
        public DeviceInfo GetDeviceInfo(Guid guid)
        {
            return Nodes.FirstOrDefault(d => (d.GUID == guid) && !string.IsNullOrEmpty(d.DeviceFile));
        }

        /// <summary>
        /// Devices without a GUID all share new Guid(), so that value returns an empty list instead
        /// of the products of any one of them.
        /// </summary>
        public IEnumerable<IDeviceNode> GetProducts(Guid guid)
        {
            if(guid == new Guid())
            {
                return new List<IDeviceNode>();
            }

            if (productsDictionary.ContainsKey(guid))
            {
                return productsDictionary[guid];
            }
            else
            {
                // A GUID not listed under any device type yields the nodes that have it, or a
                // one-element list holding null when no node has this GUID.
                return Nodes.Where(n => n.GUID == guid).DefaultIfEmpty().ToList<IDeviceNode>();
            }
        }

        /// <summary>
        /// A top-level tree node. Caption, Description, GUID and DeviceFilePath look up ID in
        /// nodeDictionary on every read, so a family's ID must also be a device ID or these throw
        /// KeyNotFoundException.
        /// </summary>
        public class ProductFamily : IProjectTypeTreeNode
        {
            public string ID;

            public bool Visible
            {
                get;set;
            } = true;

            public string Caption
            {
                get
                {
                    return nodeDictionary[ID].Name;
                }
            }
            public string Description
            {
                get
                {
                    return nodeDictionary[ID].Description;
                }
            }
            public Guid GUID
            {
                get
                {
                    return nodeDictionary[ID].GUID;
                }
            }
            public string DeviceFilePath
            {
                get
                {
                    return nodeDictionary[ID].DeviceFile;
                }
            }

            public List<CategoryClass> CategoryList;

            public IEnumerable<IProjectTypeTreeNode> Nodes
            {
                get { return CategoryList; }
            }

            public Dictionary<string, DeviceInfo> nodeDictionary;

            public IEnumerable<IDeviceNode> Products
            {
                // Families carry no products of their own; products sit under DeviceType
                // categories. A new empty list is returned on each read.
                get { return new List<IDeviceNode>(); }

            }

            /// <summary>
            /// A Category or DeviceType tree node whose lookups work as in ProductFamily;
            /// GetCategory sets Products, leaving it empty for a Category.
            /// </summary>
            public class CategoryClass:IProjectTypeTreeNode
            {
                public string ID;
                public bool Visible
                {
                    get;set;
                } = true;
                public IEnumerable<IDeviceNode> Products { get; set; }
                public string Caption
                {
                    get
                    {
                        return nodeDictionary[ID].Name;
                    }
                }
                public string Description
                {
                    get
                    {
                        return nodeDictionary[ID].Description;
                    }
                }
                public Guid GUID
                {
                    get
                    {
                        return nodeDictionary[ID].GUID;
                    }
                }
                public string DeviceFilePath
                {
                    get
                    {
                        return nodeDictionary[ID].DeviceFile;
                    }
                }
                public List<CategoryClass> CategoryList;

                public IEnumerable<IProjectTypeTreeNode> Nodes
                {
                    get { return CategoryList; }
                }

                public Dictionary<string, DeviceInfo> nodeDictionary;
            }
        }
    }
}
