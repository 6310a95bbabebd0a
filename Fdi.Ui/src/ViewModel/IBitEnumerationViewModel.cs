using System.Collections.Generic;

namespace Fdi.Ui.ViewModel
{
    /// <summary>
    /// A bit enumeration parameter, one check box a bit.
    /// </summary>
    public interface IBitEnumerationViewModel : IParameterViewModelBase
    {
        IEnumerable<IBitEnumerationDescription> BitEnumDescriptions { get; }

        UidLayoutSettings LayoutSettings { get; }
    }
}
