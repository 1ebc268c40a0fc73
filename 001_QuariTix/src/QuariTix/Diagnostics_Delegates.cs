namespace QuariTix
{
    /// <summary>
    /// One handler type per packet kind named by its suffix; all share the same signature.
    /// </summary>
    public delegate void newF0EventHandler(object sender, PacketEventArgs e);
    public delegate void newF2EventHandler(object sender, PacketEventArgs e);
    public delegate void newF3EventHandler(object sender, PacketEventArgs e);
    public delegate void newF5EventHandler(object sender, PacketEventArgs e);
    public delegate void newF8EventHandler(object sender, PacketEventArgs e);
    public delegate void newF9EventHandler(object sender, PacketEventArgs e);
    /// <summary>
    /// Separate from the packet handlers because it carries DisconnectedEventArgs, not a packet.
    /// </summary>
    public delegate void newDisconnectedEventHandler(object sends, DisconnectedEventArgs e);
}
