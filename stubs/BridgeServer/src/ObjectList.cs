// Stand-in for the trading-bridge server (see README): one ordered list of configuration objects
// held in memory, with the server's rules: it gives ids, keeps the order, refuses a name that
// another object of the list has, and moves objects up or down past the ones that can't move.
using System;
using System.Collections.Generic;
using System.Linq;

namespace BELRADOR.BridgeServer
{
    internal sealed class ObjectList<T> where T : class
    {
        private readonly List<T> _items = new List<T>();
        private readonly Func<T, long> _getId;
        private readonly Action<T, long> _setId;
        private readonly Func<T, int> _getOrder;
        private readonly Action<T, int> _setOrder;
        private readonly Func<T, T> _clone;
        private readonly Func<T, string> _getName;
        private readonly Func<string, Exception> _refuse;
        private long _lastId;

        /// <param name="getName">The name that must be unique in the list, or null when none is.</param>
        /// <param name="refuse">Makes the service's fault for a refused change.</param>
        internal ObjectList(Func<T, long> getId, Action<T, long> setId, Func<T, int> getOrder, Action<T, int> setOrder,
            Func<T, T> clone, Func<T, string> getName, Func<string, Exception> refuse)
        {
            _getId = getId;
            _setId = setId;
            _getOrder = getOrder;
            _setOrder = setOrder;
            _clone = clone;
            _getName = getName;
            _refuse = refuse;
        }

        internal T[] Items
        {
            get { return _items.ToArray(); }
        }

        internal T Find(long id)
        {
            return _items.FirstOrDefault(i => _getId(i) == id);
        }

        internal T Add(T item)
        {
            CheckName(item);

            item = _clone(item);
            _setId(item, ++_lastId);
            _setOrder(item, _items.Count == 0 ? 1 : _items.Max(_getOrder) + 1);
            _items.Add(item);
            return item;
        }

        /// <summary>
        /// Replaces the stored objects of the same ids; the server keeps their place and order.
        /// </summary>
        internal T[] Update(T[] items)
        {
            var updated = new List<T>();

            foreach (T item in items)
            {
                int index = IndexOf(_getId(item));
                CheckName(item);

                T copy = _clone(item);
                _setOrder(copy, _getOrder(_items[index]));
                _items[index] = copy;
                updated.Add(copy);
            }

            return updated.ToArray();
        }

        internal T[] Delete(IEnumerable<long> ids)
        {
            var deleted = ids.Select(id => _items[IndexOf(id)]).ToArray();
            _items.RemoveAll(i => deleted.Contains(i));
            return deleted;
        }

        /// <summary>
        /// Moves each object one place up (or down) past the nearest object that canPass allows,
        /// swapping their orders. Returns the moved objects in the order they were moved; an
        /// object with none to pass stays and is left out.
        /// </summary>
        internal T[] Move(IEnumerable<long> ids, bool up, Func<T, bool> canPass)
        {
            var moved = new List<T>();
            int step = up ? -1 : 1;
            var indexes = ids.Select(IndexOf).Distinct().OrderBy(i => i * -step).ToList();

            foreach (int index in indexes)
            {
                int target = index + step;
                while (target >= 0 && target < _items.Count && !canPass(_items[target]))
                    target += step;
                if (target < 0 || target >= _items.Count)
                    continue;

                T item = _clone(_items[index]);
                T other = _clone(_items[target]);
                int order = _getOrder(item);
                _setOrder(item, _getOrder(other));
                _setOrder(other, order);

                _items[target] = other;
                _items.RemoveAt(index);
                _items.Insert(target, item);
                moved.Add(item);
            }

            return moved.ToArray();
        }

        /// <summary>
        /// Replaces the whole list by the given objects, which keep their ids and orders.
        /// </summary>
        internal void Replace(IEnumerable<T> items)
        {
            _items.Clear();
            _items.AddRange(items.Select(_clone).OrderBy(_getOrder));
            _lastId = _items.Count == 0 ? _lastId : Math.Max(_lastId, _items.Max(_getId));
        }

        private int IndexOf(long id)
        {
            int index = _items.FindIndex(i => _getId(i) == id);
            if (index < 0)
                throw _refuse(string.Format("There is no {0} with id {1}.", typeof(T).Name, id));
            return index;
        }

        private void CheckName(T item)
        {
            if (_getName == null)
                return;

            string name = _getName(item);
            if (string.IsNullOrEmpty(name))
                throw _refuse(string.Format("The {0} has no name.", typeof(T).Name));
            if (_items.Any(i => _getName(i) == name && _getId(i) != _getId(item)))
                throw _refuse(string.Format("A {0} named '{1}' exists already.", typeof(T).Name, name));
        }
    }
}
