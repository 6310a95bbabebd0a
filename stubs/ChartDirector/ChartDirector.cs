// Stands in for ChartDirector for .NET (a commercial chart library, not served here): only the
// Axis and Layer types that Fdi.Ui.View's WaveformUiInfo names.
namespace ChartDirector
{
    public class Axis { }

    public class Layer { }
}
