/*
 * Handler signature carrying only the sender and plain EventArgs, so no error details travel with
 * the event.
 */
using System;

namespace Infragistics.Wrapper.Interface.UI.User_Controls {
    public delegate void ErrorMessageRequestedEventHandler(object sender, EventArgs e);
}
