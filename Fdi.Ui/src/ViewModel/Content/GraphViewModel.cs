/*
 * Turns a UID graph into a view model holding its label, help and one waveform view model per
 * listed waveform. The waveform list is built once, in the constructor.
 */
namespace Fdi.Ui.ViewModel.Content
{
    using System.Collections.Generic;
    using System.Linq;

    using Fdi.Ui.Presentation;
    using Fdi.Ui.ViewModel.Layout;
    using uFdiDtm.DataContracts.ActionManagement;

    /// <summary>
    /// A graph: its label and its waveforms.
    /// </summary>
    internal sealed class GraphViewModel : ViewModelBase, IGraphViewModel
    {
        internal GraphViewModel(IUidRendererState rendererState, DeviceContext deviceContext, LayoutViewModelBase parent, GraphT graph)
            : base(rendererState)
        {
            Label = graph.Label;
            Help = graph.Help;
            // A missing waveform list or array gives an empty list rather than null, so views can
            // enumerate Waveforms without a null check.
            var waveforms = graph.WaveformList != null && graph.WaveformList.Waveform != null ? graph.WaveformList.Waveform : new WaveformT[0];
            Waveforms = waveforms.Select(waveform => (IWaveformViewModel)new WaveformViewModel(rendererState, waveform)).ToList();
        }

        public IList<IWaveformViewModel> Waveforms { get; private set; }
    }
}
