using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;

/// <summary>
/// Message channels. Lobby traffic goes in order on one reliable channel; the value indexes the per-channel
/// statistics (0..31).
/// </summary>
internal enum Channel : byte
{
	ReliableOrdered = 0
}

internal sealed class MessageInfo
{
	internal MessageInfo(PacketType type, Channel channel)
	{
		this.type = type;
		this.channel = channel;
	}

	public PacketType type { get; private set; }
	public Channel channel { get; private set; }
}

/// <summary>
/// One TCP connection of the lobby transport. Each message is framed as its length (4 bytes, little endian), its
/// packet type (1 byte) and its bytes. Sending blocks; receiving never does and is done by the lobby every frame.
/// </summary>
internal sealed class Connection
{
	private readonly Socket socket;
	private byte[] buffer = new byte[4096];
	private int count;
	private bool open = true;

	internal readonly ConnectionStatistics statistics;
	internal readonly IPEndPoint remoteEndPoint;
	internal uLobby.LobbyPeer peer;

	internal Connection(Socket socket)
	{
		this.socket = socket;
		socket.NoDelay = true;
		remoteEndPoint = (IPEndPoint)socket.RemoteEndPoint;
		statistics = new ConnectionStatistics(this);
	}

	internal void Send(PacketType type, byte[] message)
	{
		if (!open)
			return;
		var frame = new byte[5 + message.Length];
		BitConverter.GetBytes(message.Length + 1).CopyTo(frame, 0);
		frame[4] = (byte)type;
		message.CopyTo(frame, 5);
		try
		{
			socket.Send(frame);
		}
		catch (SocketException)
		{
			Close();
			return;
		}
		double time = UnityEngine.Time.realtimeSinceStartup;
		statistics.RecordSentRawMessage(type);
		statistics.RecordSentMessage(type, Channel.ReliableOrdered, message.Length, time);
		statistics.RecordSentPacket(frame.Length, time);
		statistics.RecordSentRawBytes(frame.Length);
	}

	/// <summary>
	/// Adds the complete messages that have arrived; returns false once the other side has closed.
	/// </summary>
	internal bool Receive(List<KeyValuePair<PacketType, byte[]>> messages)
	{
		if (!open)
			return false;
		try
		{
			while (socket.Available > 0)
			{
				if (buffer.Length - count < socket.Available)
					Array.Resize(ref buffer, Math.Max(buffer.Length * 2, count + socket.Available));
				int n = socket.Receive(buffer, count, buffer.Length - count, SocketFlags.None);
				if (n <= 0)
					break;
				count += n;
				statistics.RecordReceivedPacket(n);
				statistics.RecordReceivedRawBytes(n);
			}
			if (socket.Poll(0, SelectMode.SelectRead) && socket.Available == 0)
				open = false;
		}
		catch (Exception e) when (e is SocketException || e is ObjectDisposedException)
		{
			open = false;
		}

		int start = 0;
		while (count - start >= 4)
		{
			int length = BitConverter.ToInt32(buffer, start);
			if (count - start - 4 < length)
				break;
			var info = new MessageInfo((PacketType)buffer[start + 4], Channel.ReliableOrdered);
			var message = new byte[length - 1];
			Buffer.BlockCopy(buffer, start + 5, message, 0, message.Length);
			statistics.RecordReceivedRawMessage(info);
			statistics.RecordReceivedMessage(info, message.Length);
			messages.Add(new KeyValuePair<PacketType, byte[]>(info.type, message));
			start += 4 + length;
		}
		Buffer.BlockCopy(buffer, start, buffer, 0, count - start);
		count -= start;
		statistics.RecordUpdate();
		return open;
	}

	internal void Close()
	{
		if (!open && socket.SafeHandle.IsClosed)
			return;
		open = false;
		try { socket.Shutdown(SocketShutdown.Both); } catch (Exception) { }
		socket.Close();
	}
}
