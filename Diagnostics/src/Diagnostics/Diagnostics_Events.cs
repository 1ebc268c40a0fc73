/*
 * Declares notification delegate signatures; only the radio-update notice carries packet data,
 * through PacketEventArgs from QuariTix.
 */
using QuariTix;

namespace Diagnostics
{
    public delegate void ClearNetworkResultsNotice(object sender);
    public delegate void RadioUpdatedNotice(object sender, PacketEventArgs e);
    public delegate void ResponsesUpdatedNotice(object sender);
    public delegate void DisconnectedNotice(object sender);
}
