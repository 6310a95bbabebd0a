/*
 * Reads the files shipped in the KGP5000-HART package folder the way the start program reads them,
 * and checks that they agree with each other. The first test parses Uid.xml through a UidRenderer
 * and deserializes NodeValues.xml into a dictionary keyed by node path. It then requires every
 * node the UID shows to have a value in that dictionary. The second test deserializes
 * PackageInstance.xml and checks its license type and package id.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Linq;
using Fdi.Ui;
using Fdi.Ui.Presentation;
using uDTM.Common;
using uFDI.Infrastructure.Datatypes;
using uFDI.Infrastructure.Dtm.Ui;
using uFDI.Infrastructure.Frame;
using uFdiDtm.Common;
using Xunit;

namespace Tests.Start
{
    /// <summary>
    /// The data the start ships in start/Package/KGP5000-HART, as the start reads it.
    /// </summary>
    public class ShippedDataTests
    {
        /// <summary>
        /// Resolved relative to the test output folder, four levels up, so the tests find the
        /// package only while that folder sits four levels below the folder holding start.
        /// </summary>
        private static readonly string PackageFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../start/Package/KGP5000-HART");

        [Fact]
        public void TheUidReadsIntoItsRootMenuAndTheDeviceHoldsEveryNodeItShows()
        {
            string uidXml = File.ReadAllText(Path.Combine(PackageFolder, "Uid.xml"));
            var renderer = new UidRenderer(new UidSettings(false, new UidLayoutSettings(), true, false), null, new Stubs.DeviceModelStandIn(), null, null,
                System.Globalization.CultureInfo.InvariantCulture, null, Context.Online, TraceEventTypes.Error);
            // The root menu's label must be KGP5000; reading the UID is done with an online
            // context and only error tracing.
            Assert.Equal("KGP5000", renderer.ReadUid(uidXml).Label);

            Dictionary<string, DataValue> values;
            using (XmlReader reader = XmlReader.Create(Path.Combine(PackageFolder, "NodeValues.xml")))
            {
                // NodeValues.xml holds a DataContract-serialized Dictionary<string, DataValue>
                // whose keys are node paths.
                values = (Dictionary<string, DataValue>)new DataContractSerializer(typeof(Dictionary<string, DataValue>)).ReadObject(reader);
            }
            XNamespace fdi = "http://fdi.org/2010/client";
            // Only Parameter, Image and Source elements count as shown nodes; one of them without
            // a NodePath attribute yields a null path and makes the check below fail.
            var shown = XDocument.Parse(uidXml).Descendants()
                .Where(e => e.Name == fdi + "Parameter" || e.Name == fdi + "Image" || e.Name == fdi + "Source")
                .Select(e => (string)e.Attribute("NodePath"));
            // The node path is passed as the assertion message, so a failure names the missing
            // node.
            Assert.All(shown, nodePath => Assert.True(values.ContainsKey(nodePath), nodePath));
            // The form the gauge names its needles by (GaugeControlView: NodePath.Split('/')[2]).
            Assert.All(values.Keys, nodePath => Assert.Matches("^/[^/]+/[^/]+$", nodePath));
        }

        [Fact]
        public void ThePackageInstanceIsATrialOfTheInstalledPackage()
        {
            PackageInfo packageInfo = Utility.DataContractSerializer<PackageInfo>.Deserialize(File.ReadAllText(Path.Combine(PackageFolder, "PackageInstance.xml")), null);

            Assert.Equal(LicenseType.Trail, packageInfo.InstanceInfo.LicenseType);
            // The package id must equal the folder's own name, KGP5000-HART.
            Assert.Equal(Path.GetFileName(PackageFolder), packageInfo.CatalogItem.PackageId);
        }
    }
}
