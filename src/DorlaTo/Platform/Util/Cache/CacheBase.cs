/*
 * Builds and stores one value per key on first use. Get looks the key up under a shared read lock
 * and takes the write lock only on a miss, where it calls the subclass's Create.
 */
using System.Collections.Generic;
using System.Threading;

namespace DorlaTo.Platform.Util.Cache
{
    public abstract class CacheBase<TKey, TValue>
    {
        private Dictionary<TKey, TValue> m_cache = new Dictionary<TKey, TValue>();
        private ReaderWriterLockSlim m_rwLock = new ReaderWriterLockSlim();
        protected abstract TValue Create(TKey key);

        public TValue Get(TKey key)
        {
            TValue value = default(TValue);

            // 首先尝试用只读锁试图取缓存
            m_rwLock.EnterReadLock();
            bool result = m_cache.TryGetValue(key, out value);
            m_rwLock.ExitReadLock();

            if (!result)
            {
                m_rwLock.EnterWriteLock();
                try
                {
                    // Checked again because another thread may have added the key between the read
                    // and write locks. Create therefore runs once per key, unless it throws, in
                    // which case nothing is stored.
                    if (!m_cache.TryGetValue(key, out value))
                    {
                        value = Create(key);
                        m_cache[key] = value;
                    }
                }
                finally
                {
                    m_rwLock.ExitWriteLock();
                }
            }

            return value;
        }
    }
}
