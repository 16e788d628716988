/*
 * Counts traffic for one connection. The code that sends and receives calls the Record methods,
 * which only add to running totals of packets, messages, bytes and updates, and user messages are
 * also counted per channel.
 */
using System;

internal sealed class ConnectionStatistics
{
    private Connection connection;

    private long receivedMessages;
    private long sentMessages;
    private long receivedPackets;
    private long sentPackets;
    private long receivedPacketBytes;
    private long sentPacketBytes;
    private long sentRawMessages;
    private long receivedRawMessages;
    private long sentRawBytes;
    private long receivedRawBytes;
    private long receivedUserMessages;
    private long sentUserMessages;
    private long receivedUserBytes;
    private long sentUserBytes;
    private long sentRawUserMessages;
    private long receivedRawUserMessages;
    private long updates;

    /// <summary>
    /// There is one slot per channel value, so a user message on a channel numbered 32 or more, or
    /// below zero, makes the Record methods throw IndexOutOfRangeException.
    /// </summary>
    private long[] receivedMessagesPerChannel = new long[32];
    private long[] sentMessagesPerChannel = new long[32];

    public ConnectionStatistics(Connection connection)
    {
        if (connection == null)
            throw new ArgumentNullException("connection");

        this.connection = connection;

        Reset();
    }

    public void Reset()
    {
        receivedPacketBytes = 0;
        sentPacketBytes = 0;
        receivedUserBytes = 0;
        sentUserBytes = 0;
        receivedMessages = 0;
        sentMessages = 0;
        receivedPackets = 0;
        sentPackets = 0;
        receivedUserMessages = 0;
        sentUserMessages = 0;
        sentRawBytes = 0;
    }

    internal void RecordSentPacket(int bytes, double time)
    {
        sentPackets++;
        sentPacketBytes += bytes;
    }

    internal void RecordSentMessage(PacketType type, Channel channel, int size, double time)
    {
        sentMessages++;

        if (type == PacketType.User)
        {
            sentUserMessages++;
            // Each user message is counted as its payload plus 4 bytes, so a 10-byte message adds
            // 14. Messages of other types raise only the total message count.
            sentUserBytes += 4 + size;
            sentMessagesPerChannel[(int)channel]++;
        }
    }

    internal void RecordReceivedPacket(int bytes)
    {
        receivedPackets++;
        receivedPacketBytes += bytes;
    }

    internal void RecordReceivedMessage(MessageInfo info, int size)
    {
        receivedMessages++;

        if (info.type == PacketType.User)
        {
            receivedUserMessages++;
            // Here the size is added as given, with no 4 bytes added as on the sending side.
            receivedUserBytes += size;
            receivedMessagesPerChannel[(int)info.channel]++;
        }
    }

    internal void RecordReceivedRawMessage(MessageInfo info)
    {
        receivedRawMessages++;

        // Raw counts cover every message type and the user count is a subset of them, so
        // receivedRawUserMessages never exceeds receivedRawMessages.
        if (info.type == PacketType.User)
            receivedRawUserMessages++;
    }

    internal void RecordUpdate()
    {
        updates++;
    }

    internal void RecordSentRawMessage(PacketType type)
    {
        sentRawMessages++;

        if (type == PacketType.User)
            sentRawUserMessages++;
    }

    internal void RecordSentRawBytes(int bytes)
    {
        sentRawBytes += bytes;
    }

    internal void RecordReceivedRawBytes(int bytes)
    {
        receivedRawBytes += bytes;
    }
}
