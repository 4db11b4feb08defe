using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Planet.Tools;

namespace _ActionQueueService
{
    /// <summary>
    /// The outgoing queue of one connection. Actions are written to the stream by a thread of the
    /// queue's own, one at a time and in the order they were added, each as Message.Serialize
    /// frames it, so the callers never wait on the socket.
    /// </summary>
    public class ActionQueueService
    {
        private readonly Queue<ProtoAction> _queue = new Queue<ProtoAction>();
        private readonly Stream _stream;
        private readonly Thread _thread;
        private bool _stopped;
        private bool _finishing;

        public ActionQueueService(Stream stream, string name)
        {
            _stream = stream;
            _thread = new Thread(WriteLoop) { IsBackground = true, Name = name };
        }

        /// <summary>
        /// Raised on the queue's thread after an action has been written.
        /// </summary>
        public event Action<ProtoAction> ActionSent;

        /// <summary>
        /// Raised on the queue's thread when a write fails; the queue stops.
        /// </summary>
        public event Action<Exception> SendFailed;

        /// <summary>
        /// Raised on the queue's thread when the queue stops after Finish, every action sent.
        /// </summary>
        public event Action Finished;

        public void Start()
        {
            _thread.Start();
        }

        /// <summary>
        /// False when the queue no longer takes actions.
        /// </summary>
        public bool Enqueue(ProtoAction protoAction)
        {
            lock (_queue)
            {
                if (_stopped || _finishing)
                {
                    return false;
                }

                _queue.Enqueue(protoAction);
                Monitor.Pulse(_queue);
                return true;
            }
        }

        /// <summary>
        /// Takes no more actions and stops once those already queued are sent.
        /// </summary>
        public void Finish()
        {
            lock (_queue)
            {
                _finishing = true;
                Monitor.Pulse(_queue);
            }
        }

        /// <summary>
        /// Stops at once; actions still queued are dropped.
        /// </summary>
        public void Stop()
        {
            lock (_queue)
            {
                _stopped = true;
                _queue.Clear();
                Monitor.Pulse(_queue);
            }
        }

        private void WriteLoop()
        {
            while (true)
            {
                ProtoAction protoAction;
                lock (_queue)
                {
                    while (_queue.Count == 0 && !_stopped && !_finishing)
                    {
                        Monitor.Wait(_queue);
                    }

                    if (_stopped)
                    {
                        return;
                    }

                    if (_queue.Count == 0)
                    {
                        _stopped = true;
                        break;
                    }

                    protoAction = _queue.Dequeue();
                }

                try
                {
                    // The frame is built first and written with one call, so a frame is never
                    // interleaved with another or left half written by a failed serialization.
                    using (var frame = new MemoryStream())
                    {
                        protoAction.Serialize(frame);
                        _stream.Write(frame.GetBuffer(), 0, (int) frame.Length);
                    }
                }
                catch (Exception e)
                {
                    bool stopped;
                    lock (_queue)
                    {
                        stopped = _stopped;
                        _stopped = true;
                        _queue.Clear();
                    }

                    if (!stopped && SendFailed != null)
                    {
                        SendFailed(e);
                    }
                    return;
                }

                if (protoAction.Logging)
                {
                    SLogger.Log(SLogger.LogComponents.Network, "Sent: " + protoAction);
                }

                if (ActionSent != null)
                {
                    ActionSent(protoAction);
                }
            }

            if (Finished != null)
            {
                Finished();
            }
        }
    }
}
