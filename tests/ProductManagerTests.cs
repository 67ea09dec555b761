/*
 * Checks that ProductManager, loaded from a device list file, builds the family, device type and
 * product tree and answers GUID lookups for products and device info. Each test writes its XML
 * through TestFiles.Write and passes the returned path to the constructor, and the DeviceList text
 * also serves as the fixture for the project wizard tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ToolLib.Model;
using Xunit;

namespace Tests
{
    public class ProductManagerTests
    {
        /// <summary>
        /// Equals the GUID written in both the type node and the product node of DeviceList, so one
        /// value identifies both.
        /// </summary>
        public static readonly Guid TypeGuid = new Guid("0c6f3a52-5b1e-4d43-9a43-3c0a4b3b9f10");

        /// <summary>
        /// A family with one device type that holds one product; the type and the product share
        /// the device type's GUID, and only the product has a device file.
        /// </summary>
        public const string DeviceList = @"<DeviceList>
  <Nodes>
    <Node ID='FAM'><Name>Family</Name><Description>Family text</Description></Node>
    <Node ID='DT'><Name>Device type</Name><Description>Type text</Description><GUID>0c6f3a52-5b1e-4d43-9a43-3c0a4b3b9f10</GUID></Node>
    <Node ID='P1'><Name>Product 1</Name><Description>Product text</Description>
      <GUID>0c6f3a52-5b1e-4d43-9a43-3c0a4b3b9f10</GUID><DeviceFile>Devices/P1.xml</DeviceFile></Node>
  </Nodes>
  <ProductFamilies>
    <ProductFamily ID='FAM' Visible='true'>
      <DeviceType ID='DT' Visible='true'><Product ID='P1' Visible='false'/></DeviceType>
    </ProductFamily>
  </ProductFamilies>
</DeviceList>";

        [Fact]
        public void DeviceListGivesTreeProductsAndDeviceInfo()
        {
            var manager = new ProductManager(TestFiles.Write("DeviceList.xml", DeviceList));

            var family = Assert.Single(manager.ProjectTypeTree);
            Assert.Equal("Family", family.Caption);
            var type = Assert.Single(family.Nodes);
            // Comparing two object arrays checks caption, description, GUID and visibility in one
            // assertion, with the GUID parsed from its text form.
            Assert.Equal(new object[] { "Device type", "Type text", TypeGuid, true }, new object[] { type.Caption, type.Description, type.GUID, type.Visible });
            var product = Assert.Single(type.Products);
            Assert.Equal("Product 1", product.Name);
            Assert.False(product.Visible);

            // Assert.Same requires the lookup to return the very product object held in the tree,
            // not an equal copy.
            Assert.Same(product, Assert.Single(manager.GetProducts(TypeGuid)));
            Assert.Empty(manager.GetProducts(Guid.Empty));
            // The type and the product share this GUID but only the product has a DeviceFile, so
            // the info must come from the product; an unknown GUID gives null rather than an
            // exception.
            Assert.Equal("Devices/P1.xml", manager.GetDeviceInfo(TypeGuid).DeviceFile);
            Assert.Null(manager.GetDeviceInfo(Guid.NewGuid()));
        }

        [Fact]
        public void NodesSharingAnUnlistedGuidAreItsProducts()
        {
            var shared = "<GUID>5d1c7c0e-0d7a-4f4e-9c55-7a2b1f0c3e21</GUID>";
            // Two extra nodes, A and B, are inserted before the closing Nodes tag; no DeviceType
            // in the tree uses their GUID, yet the lookup returns both in document order.
            var path = TestFiles.Write("DeviceList.xml", DeviceList.Replace("</Nodes>",
                "<Node ID='A'><Name>A</Name><Description/>" + shared + "</Node><Node ID='B'><Name>B</Name><Description/>" + shared + "</Node></Nodes>"));

            var products = new ProductManager(path).GetProducts(new Guid("5d1c7c0e-0d7a-4f4e-9c55-7a2b1f0c3e21"));

            Assert.Equal(new[] { "A", "B" }, products.Select(p => p.Name));
        }

        [Fact]
        public void UnknownProductIdThrows()
        {
            // The tree now points at a node the Nodes list lacks, and the constructor already
            // fails on that, before any lookup is made.
            var path = TestFiles.Write("DeviceList.xml", DeviceList.Replace("Product ID='P1'", "Product ID='P2'"));
            Assert.Throws<KeyNotFoundException>(() => new ProductManager(path));
        }
    }
}
