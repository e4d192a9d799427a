/*
 * A FIFO queue stored as a chain of fixed-size array blocks. Enqueue fills the tail block and
 * links a new block when it is full. Dequeue, IsEmpty and count first move _first past used-up
 * blocks, which then drop out of the chain. It takes no locks.
 */
using System;
using Blocksters.Misc;

public class LocklessQueue<TYPE> : IQueue<TYPE>
{
    readonly int _allocSize;
    Item _first, _last;

    public LocklessQueue(int allocSize) {
        // Each block has at least one slot; with allocSize 2, enqueuing a, b and c gives the
        // blocks [a,b] and [c].
        _allocSize = Math.Max(1, allocSize);
        _first = _last = new Item(_allocSize);
    }

    class Item {
        private int _pos, _count;

        readonly TYPE[] _values;
        public Item Next;

        public Item(int capacity) {
            _pos = _count = 0;
            _values = new TYPE[capacity];
            Next = null;
        }

        public bool IsValid {
            get { return _pos < _count; }
        }

        public bool PutValue(TYPE value) {
            if (_count < _values.Length) {
                _values[_count++] = value;
                return true;
            }
            else {
                return false;
            }
        }

        public TYPE TakeValue() {
            int p = _pos++;
            TYPE result = _values[p];
            // Clearing the slot stops the block from keeping a reference to a taken item.
            _values[p] = default(TYPE);
            return result;
        }
    }

    public bool IsEmpty {
        get {
            while (!_first.IsValid && _first.Next != null) {
                _first = _first.Next;
            }

            return !_first.IsValid;
        }
    }

    public void Enqueue(TYPE value) {
        if (!_last.PutValue(value)) {
            var item = new Item(_allocSize);
            item.PutValue(value);
            _last.Next = item;
            _last = item;
        }
    }

    public TYPE Dequeue() {
        while (!_first.IsValid && _first.Next != null) {
            _first = _first.Next;
        }

        if (!_first.IsValid) {
            throw new InvalidOperationException();
        }

        TYPE result = _first.TakeValue();

        return result;
    }

    public int count() {
        while (!_first.IsValid && _first.Next != null) {
            _first = _first.Next;
        }

        // Reports 1 when an item is ready and 0 otherwise, not the total number of items held.
        return _first.IsValid ? 1 : 0;
    }
}
