using Blocksters.Misc;
using System.Collections.Generic;

/// <summary>
/// Queue where Dequeue blocks on an empty queue until Enqueue adds an item.
/// </summary>
class BlockingQueue<T> : IQueue<T> {
    Queue<T> _queue = new Queue<T>();

    public BlockingQueue() {
    }

    public void Enqueue(T data) {
        lock (_queue) {
            _queue.Enqueue(data);

            // Pulse wakes up the thread (if any) waiting on this object  (read Monitor source)
            System.Threading.Monitor.Pulse(_queue);
        }
    }

    public T Dequeue() {
        lock (_queue) {
            // Another consumer may take the item before a woken waiter reobtains the lock, so
            // keep waiting while the queue is empty.
            while (_queue.Count == 0) {
                // Releases the lock on an object and blocks the current thread until it reobtains the lock. 
                System.Threading.Monitor.Wait(_queue);
            }

            return _queue.Dequeue();
        }
    }

    public int count() {
        lock (_queue) {
            return _queue.Count;
        }
    }
}
