/*
 * Declares a parameterless delegate that returns void, so a handler gets no data beyond being
 * called.
 */
namespace uFDI.Infrastructure.Dtm.Ui
{
    public delegate void CloseMeRequestHandler();
}
