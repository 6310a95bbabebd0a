/*
 * Tests that the data contracts survive serialization and behave as their tests expect. The HART
 * transaction response goes through the DataContract round trip borrowed from DataTypeTests, and
 * its LogValue text is checked, including for null and for arrays. Other contracts are read from
 * literal XML with XmlSerializer to pin element names, namespaces and enum wire values. The
 * catalog tests check name lookup by language, UIP variant choice and length capping.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using uFdiDtm.DataContracts.ActionManagement;
using uFdiDtm.DataContracts.Catalog;
using uFdiDtm.DataContracts.Communication;
using uFdiDtm.DataContracts.Communication.Extensions;
using uFdiDtm.DataContracts.UpDownload;
using Xunit;

namespace Tests.Data
{
    public class ContractTests
    {
        /// <summary>
        /// A new XmlSerializer is built per call. Each XML string's root name and namespace must
        /// match what T declares, or Deserialize throws InvalidOperationException.
        /// </summary>
        private static T ReadXml<T>(string xml) => (T)new XmlSerializer(typeof(T)).Deserialize(new StringReader(xml));

        [Fact]
        public void CommunicationContractRoundTripsAndLogs()
        {
            var response = new CSHartTransactionResponse(Guid.NewGuid(), 3, false, new CSHartStatus(4))
            {
                Id = "1",
                ErrorInformation = new CSCommunicationError(CSCommunicationErrors.Timeout, "lbl"),
            };
            var copy = DataTypeTests.RoundTrip(response);
            Assert.Equal(3, copy.CommandNumber);
            Assert.Equal(CSCommunicationErrors.Timeout, copy.ErrorInformation.Error);
            // The log prefix names the base type CSTransactionResponse even though the object is
            // the HART subtype.
            Assert.StartsWith("[CSTransactionResponse] ID=1; ", copy.LogValue());
            // The nested error is logged inline with its own bracketed tag, its SysTag and its
            // enum name.
            Assert.Contains("ErrorInfo=[CommunicationError] SysTag=lbl; Error=Timeout;", copy.LogValue());
            // LogValue is an extension method, so it can be called on a null reference; it returns
            // an empty string instead of throwing.
            Assert.Equal("", ((CSTransactionResponse)null).LogValue());
            // The whole text splits into exactly two parts on Environment.NewLine, one per
            // element, so the null entry still takes its own line.
            Assert.Equal(2, new CSTransactionResponse[] { copy, null }.LogValue().Split(new[] { Environment.NewLine }, StringSplitOptions.None).Length);
            var getOd = new CSFFH1FmsGetOdRequest { NodeId = 4, StartFlag = true };
            // Members of this request are separated by a bare "\n", not by Environment.NewLine.
            Assert.Contains("NodeId=4\nStartFlag=True", DataTypeTests.RoundTrip(getOd).LogValue());
            Assert.Equal("[UpDownload.DialogResponse]: Retry", DialogResponse.Retry.LogValue());
        }

        [Fact]
        public void UidModelIsReadFromXml()
        {
            var uid = ReadXml<UidLayoutInformation>(
                "<UidLayoutInformation xmlns='http://fdi.org/2010/client'><Menu><Label>Setup</Label><LayoutItems>" +
                "<Parameter NodePath='dev/pv'><Label>PV</Label></Parameter><RowBreak/>" +
                "<Image><Link><Plugin Identifier='0f8fad5b-d9cb-469f-a165-70867728950e'/></Link></Image>" +
                "<Text>hello</Text></LayoutItems></Menu></UidLayoutInformation>");
            var menu = Assert.IsType<MenuT>(uid.Item);
            Assert.Equal("Setup", menu.Label);
            var items = menu.LayoutItems.Items;
            Assert.Equal("dev/pv", Assert.IsType<ParameterT>(items[0]).NodePath);
            Assert.IsType<BreakT>(items[1]);
            // The item itself is only a BreakT. The parallel ItemsElementName entry at the same
            // index is what records that the element was RowBreak.
            Assert.Equal(RenderableTypes.RowBreak, menu.LayoutItems.ItemsElementName[1]);
            Assert.IsType<PluginT>(Assert.IsType<ImageT>(items[2]).Link.Item);
            // A Text element comes back in Items as a plain string, not as a wrapper type.
            Assert.Equal("hello", items[3]);
        }

        [Fact]
        public void ActionResponseHasErrorOnlyForAnErrorText()
        {
            Assert.False(new ActionResponseInfo("u").HasError);
            // A whitespace-only text already counts as an error, so HasError is not a blank-text
            // check.
            Assert.True(new ActionResponseInfo("u", " ").HasError);
        }

        [Fact]
        public void CatalogLookups()
        {
            var type = new DeviceTypeItem
            {
                DeviceName = new List<LocalizedString> { new LocalizedString { Value = "Device" }, new LocalizedString { lang = "de", Value = "Geraet" } },
                SupportedUIPs = new List<SupportedUipVariant>
                {
                    new SupportedUipVariant { UipId = "u1", TargetPlatform = "Mobile" },
                    new SupportedUipVariant { UipId = "u1", TargetPlatform = "Workstation", VariantName = "ws" },
                },
            };
            // With no language given, the entry without a lang attribute is returned.
            Assert.Equal("Device", type.GetName());
            // Language matching ignores case and surrounding spaces: " DE " finds the "de" entry.
            Assert.Equal("Geraet", type.GetName(" DE "));
            // An unmatched language gives an empty string rather than falling back to the default
            // name.
            Assert.Equal("", type.GetName("fr"));
            var catalog = new CatalogItem { DeviceTypes = new List<DeviceTypeItem> { type }, ManufacturerName = new string('m', 300) };
            // Both variants share UipId u1. The lookup yields the Workstation one, not the first
            // one listed.
            Assert.Equal("ws", catalog.GetUipVariant("u1").VariantName);
            Assert.Null(catalog.GetUipVariant("u2"));
            // The setter caps the name: 300 characters go in and 256 come out.
            Assert.Equal(256, catalog.ManufacturerName.Length);
        }

        [Fact]
        public void PackageXmlWithListsAndWireEnumsIsRead()
        {
            var cert = ReadXml<FdiRegistrationCert>(
                "<FdiRegistrationCert xmlns='http://fdi-cooperation.com/2010/package'><PackageId>p</PackageId>" +
                "<ListOfRegDeviceTypes xmlns=''><RegDeviceType/></ListOfRegDeviceTypes></FdiRegistrationCert>");
            Assert.Single(cert.RegDeviceTypes);
            // XmlSerializer checks a type's mapping when it is constructed, so creating it without
            // an exception is the test.
            new XmlSerializer(typeof(RegDeviceType));
            // The root element UipCatalog maps to the Uip type, and the wire text DIALOG maps to
            // UipStyle.Dialog.
            var uip = ReadXml<Uip>("<UipCatalog xmlns='http://fdi-cooperation.com/2010/package'><UipStyle xmlns=''>DIALOG</UipStyle></UipCatalog>");
            Assert.Equal(UipStyle.Dialog, uip.UipStyle);
        }
    }
}
