/*
 * Declares contracts for a one-object mailbox and a semaphore with untimed and timed acquire.
 */
using System;

namespace ThreadMessaging
{
	public interface IMailBox
	{
		object Content { get; set; }
	}

	public interface ISemaphore
	{
		bool Acquire();
		void Acquire(TimeSpan timeout);
		void Release();
	}
}
