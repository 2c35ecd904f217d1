namespace Definition
{
    /// <summary>
    /// Results of the transport (E_OK, E_COMMUNICATION) and of a protocol's parser of replies.
    /// </summary>
    public enum eMessageDLL
    {
        E_OK,
        E_COMMUNICATION,
        /// <summary>A frame ended that is not the awaited reply, or is broken.</summary>
        FRAME_CORRECT,
        /// <summary>The awaited reply came.</summary>
        REPEAT,
        /// <summary>The frame is not complete yet.</summary>
        RECEIVING
    }

    /// <summary>
    /// Window messages the transport sends to the windows registered with BaseComLib. They lie in the
    /// application range (WM_APP + 0x100 on), so no window takes them for one of its own.
    /// </summary>
    public enum eMessageCode
    {
        WM_TX_STRING = 0x8100,
        WM_RX_STRING,
        WM_TX_OK,
        WM_TX_KO,
        WM_RX_OK,
        WM_RX_KO,
        WM_CONNECTED,
        WM_DISCONNECTED
    }
}
