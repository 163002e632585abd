using System;

namespace ThreadMessaging
{
	public interface IMailBox
	{
		object Content { get; set; }
	}

	/*
     * 引用方法: 进出的数据结构使用IMailBox, 每次循环体的第1行调用Acquire(), 最后1行调用Release()
     */
	public interface ISemaphore
	{
		/// <summary>
		/// true: got free semaphore!
		/// </summary>
		/// <returns></returns>
		bool Acquire();
		/// <summary>
		/// Unlike the bool overload, this one returns no result.
		/// </summary>
		void Acquire(TimeSpan timeout);
		void Release();
	}
}
