using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;

namespace ThreadMessaging
{
	/// <summary>
	/// A mailbox that two processes share by name and that holds one message at a time: setting
	/// Content waits until the box is empty and puts the message in, reading Content waits for a
	/// message and takes it out. The box is a file of that name in the temp folder.
	/// </summary>
	public class ProcessMailBox : IMailBox, IDisposable
	{
		private readonly string _file;
		private readonly int _size;
		private volatile bool _disposed;

		public ProcessMailBox(string name, int size)
		{
			_file = Path.Combine(Path.GetTempPath(), name + ".mailbox");
			_size = size;
		}

		public object Content
		{
			get
			{
				while (!_disposed)
				{
					try
					{
						using (FileStream fs = new FileStream(_file, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
						{
							object result = new BinaryFormatter().Deserialize(fs);
							fs.SetLength(0);
							fs.Close();
							File.Delete(_file);
							return result;
						}
					}
					catch (FileNotFoundException) { }
					catch (IOException) { }
					catch (System.Runtime.Serialization.SerializationException) { }
					Thread.Sleep(20);
				}
				return null;
			}
			set
			{
				byte[] data;
				using (MemoryStream ms = new MemoryStream())
				{
					new BinaryFormatter().Serialize(ms, value);
					data = ms.ToArray();
				}
				if (data.Length > _size)
					throw new ArgumentException("The message is larger than the mailbox");
				// The message is written beside the box first and then moved in whole, so a reader
				// never sees half a message; the move fails while the box still holds one.
				string temp = _file + "." + Guid.NewGuid().ToString("N");
				File.WriteAllBytes(temp, data);
				while (!_disposed)
				{
					try
					{
						File.Move(temp, _file);
						return;
					}
					catch (IOException) { }
					Thread.Sleep(20);
				}
				File.Delete(temp);
			}
		}

		public void Dispose()
		{
			_disposed = true;
		}
	}
}
