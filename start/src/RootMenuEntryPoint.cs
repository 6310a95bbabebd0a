using System.IO;
using System.Windows;
using System.Xml.Serialization;
using Fdi.Ui.Presentation;
using uFdiDtm.DataContracts.ActionManagement;
using uFdiDtm.DeviceUI;

namespace KGP5000HARTDTM.Start
{
    /// <summary>
    /// A root menu of the device's UID, listed in the navigation by its label; the UI engine's renderer
    /// renders it when it is first selected.
    /// </summary>
    public class RootMenuEntryPoint : EntryPoint
    {
        private readonly string _UidXml;
        private FrameworkElement _View;

        public RootMenuEntryPoint(string uidXml)
        {
            _UidXml = uidXml;
            Label = ((LayoutT)((UidLayoutInformation)new XmlSerializer(typeof(UidLayoutInformation)).Deserialize(new StringReader(uidXml))).Item).Label;
        }

        public string Label { get; private set; }

        public FrameworkElement Render(UidRenderer renderer)
        {
            if (_View == null)
            {
                _View = renderer.Render(renderer.ReadUid(_UidXml));
            }
            return _View;
        }
    }
}
