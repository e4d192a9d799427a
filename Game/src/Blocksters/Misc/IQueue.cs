/*
 * Contract for a queue of T: Enqueue adds an item, Dequeue removes one, count gives the size.
 */
namespace Blocksters.Misc
{
	public interface IQueue<T>
	{
		void Enqueue(T data);
		T Dequeue();
		int count();
	}
}
