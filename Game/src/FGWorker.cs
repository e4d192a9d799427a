/*
 * Runs per-chunk jobs on the Unity main thread. Other threads queue jobs with submit or submitHi,
 * and Update drains the queue each frame within a time budget. The linked list keeps the run
 * order, and the dictionary maps each chunk id to its node, so a chunk has at most one pending job
 * and a newer job replaces the older one in place. Both structures change together, and only under
 * lockObj. Calls made from the main thread skip the queue, drop that chunk's pending job and run
 * at once; this depends on Start having recorded the main thread.
 */
using Blocksters.Misc;
using Blocksters.MathLib;

using System.Threading;
using System.Collections.Generic;


using Debug = UnityEngine.Debug;
using UnityEngine;

public class FGWorker : MonoBehaviour {
    public delegate void Job();

    /// <summary>
    /// Null until Start runs, so any submit made before then is queued, even from the main thread.
    /// </summary>
    Thread mainThread;

    struct JobEntry {
        public Vector3i chunkId;
        public Job job;
    }

    LinkedList<JobEntry> jobs = new LinkedList<JobEntry>();
    Dictionary<Vector3i, LinkedListNode<JobEntry>> chunkJobs = new Dictionary<Vector3i, LinkedListNode<JobEntry>>(new Vector3iEqualityComparer());
    object lockObj = new object();

    void Update() {
        // The budget starts now and lets this loop run for about 20 ms of real time.
        float start = Time.realtimeSinceStartup;
        // A do-while, so at least one queued job runs every frame even when the budget is tiny; a
        // single 50 ms job still runs, and then the loop stops.
        do {
            Job _job = dequeue();
            if (_job == null) return;
            _job();
        } while (Time.realtimeSinceStartup - start < 0.02f);
    }

    Job dequeue() {
        lock (lockObj) {
            var node = jobs.First;
            if (node == null) return null;

            //remove from dictionary
            jobs.Remove(node);
            chunkJobs.Remove(node.Value.chunkId);
            return node.Value.job;
        }
    }

    public void submit(Vector3i chunkId, Job job) {
        if (Thread.CurrentThread == mainThread) {
            dropPending(chunkId);
            job();
            return;
        }

        lock (lockObj) {
            LinkedListNode<JobEntry> node;
            // Replacing the node's value keeps the chunk's place in line, so a resubmit neither
            // moves the job back nor adds a duplicate.
            if (chunkJobs.TryGetValue(chunkId, out node)) {
                node.Value = new JobEntry() {
                    chunkId = chunkId,
                    job = job,
                };
            }
            else {
                JobEntry entry = new JobEntry() {
                    chunkId = chunkId,
                    job = job,
                };

                node = new LinkedListNode<JobEntry>(entry);

                jobs.AddLast(node);

                chunkJobs[chunkId] = node;
            }
        }
    }

    public void submitHi(Vector3i chunkId, Job job) {
        if (Thread.CurrentThread == mainThread) {
            dropPending(chunkId);
            job();
            return;
        }

        lock (lockObj) {
            LinkedListNode<JobEntry> node;
            if (chunkJobs.TryGetValue(chunkId, out node)) {
                node.Value = new JobEntry() {
                    chunkId = chunkId,
                    job = job,
                };
            }
            else {
                JobEntry entry = new JobEntry() {
                    chunkId = chunkId,
                    job = job,
                };

                node = new LinkedListNode<JobEntry>(entry);

                // Only new entries jump to the front; a chunk already queued keeps its current
                // position even when submitHi is used.
                jobs.AddFirst(node);

                chunkJobs[chunkId] = node;
            }
        }
    }

    void dropPending(Vector3i chunkId) {
        lock (lockObj) {
            LinkedListNode<JobEntry> node;
            if (chunkJobs.TryGetValue(chunkId, out node)) {
                jobs.Remove(node);
                chunkJobs.Remove(chunkId);
            }
        }
    }

    void Start() {
        mainThread = Thread.CurrentThread;
    }
}
