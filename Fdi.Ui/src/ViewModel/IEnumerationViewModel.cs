using System.Collections.Generic;
using uFdiDtm.DataContracts.ActionManagement;

namespace Fdi.Ui.ViewModel
{
    /// <summary>
    /// An enumeration parameter chosen from a list; ControlModify is called after each accepted choice.
    /// </summary>
    public interface IEnumerationViewModel : IParameterViewModelBase
    {
        IEnumerable<EnumerationItemT> Enumerations { get; }

        void ControlModify();
    }
}
