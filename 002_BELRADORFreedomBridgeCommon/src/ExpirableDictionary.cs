/*
 * A dictionary whose entries expire. Add and the indexer setter stamp each key with the current
 * UTC time, and a timer firing every delay milliseconds removes keys whose stamp is at least
 * expirationInterval old. With delay 5000 and a 30-second interval, an entry set at time 0 is
 * removed by the first sweep after 30 s, so by about 35 s. Reads do not refresh the stamp; only
 * writes do.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading;

namespace BELRADOR.FreedomBridge.Common
{
    public class ExpirableDictionary<TKey, TValue> : Dictionary<TKey, TValue>
    {
        private Timer timer;
        private TimeSpan expirationInterval;
        /// <summary>
        /// Holds the last write time for each key and is kept in step with the base entries under
        /// locker.
        /// </summary>
        private Dictionary<TKey, DateTime> expirationInfo = new Dictionary<TKey, DateTime>();
        private object locker = new object();

        /// <summary>
        /// A duplicate key makes base.Add throw before any stamp is recorded, so the two
        /// dictionaries stay in step.
        /// </summary>
        public new void Add(TKey key, TValue value)
        {
            lock (locker)
            {
                base.Add(key, value);
                expirationInfo.Add(key, DateTime.UtcNow);
            }
        }

        public new void Remove(TKey key)
        {
            lock (locker)
            {
                base.Remove(key);
                expirationInfo.Remove(key);
            }
        }

        /// <summary>
        /// Reads, writes and the expiry sweep all hold the lock.
        /// </summary>
        public new TValue this[TKey key]
        {
            get { lock (locker) { return base[key]; } }
            set
            {
                lock (locker)
                {
                    base[key] = value;
                    expirationInfo[key] = DateTime.UtcNow;
                }
            }
        }

        public ExpirableDictionary(int delay, TimeSpan expirationInterval)
        {
            timer = new Timer(state =>
            {
                lock (locker)
                {
                    var now = DateTime.UtcNow;
                    // Keys are copied first because removing from a dictionary while enumerating
                    // it would throw.
                    var keys = expirationInfo.Keys.ToArray();
                    foreach (var key in keys)
                    {
                        DateTime dt;
                        if (expirationInfo.TryGetValue(key, out dt) && now.Subtract(dt) >= expirationInterval)
                        {
                            base.Remove(key);
                            expirationInfo.Remove(key);
                        }
                    }
                }
            }, null, delay, delay);
            this.expirationInterval = expirationInterval;
        }
    }
}
