/*
 * Automation peer for TextBlock that reports every owner as a control element, whatever the base
 * peer would decide.
 */
using Fdi.Ui.View.Resources;
using System.Windows.Automation;
using System.Windows.Automation.Peers;
using System.Windows.Controls;

namespace Fdi.Ui.View
{
    class CustomTextBlockAutomationPeer : TextBlockAutomationPeer
    {
        public CustomTextBlockAutomationPeer(TextBlock owner)
            : base(owner)
        { }
        protected override bool IsControlElementCore()
        {
            return true;
        }
    }
}
