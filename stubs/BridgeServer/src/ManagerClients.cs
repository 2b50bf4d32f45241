// Stand-in for the trading-bridge server (see README): the manager clients logged in to one of its
// services, by session, with the callback channel that each change is sent to.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;

namespace BELRADOR.BridgeServer
{
    internal sealed class ManagerClients<TCallback> where TCallback : class
    {
        private readonly Dictionary<string, TCallback> _clients = new Dictionary<string, TCallback>();

        /// <summary>
        /// Records the calling session as logged in; its channel leaves the list when it closes.
        /// </summary>
        internal void LogIn()
        {
            OperationContext context = OperationContext.Current;
            string sessionId = context.SessionId;
            EventHandler remove = (s, e) => Remove(sessionId);

            context.Channel.Closed += remove;
            context.Channel.Faulted += remove;

            lock (_clients)
            {
                _clients[sessionId] = context.GetCallbackChannel<TCallback>();
            }
        }

        internal bool IsLoggedIn
        {
            get
            {
                lock (_clients)
                {
                    return _clients.ContainsKey(OperationContext.Current.SessionId);
                }
            }
        }

        /// <summary>
        /// Sends a callback to every logged-in client; a client that can't be reached is dropped.
        /// </summary>
        internal void Broadcast(Action<TCallback> send)
        {
            KeyValuePair<string, TCallback>[] clients;
            lock (_clients)
            {
                clients = _clients.ToArray();
            }

            foreach (var client in clients)
            {
                try
                {
                    send(client.Value);
                }
                catch (Exception)
                {
                    ((ICommunicationObject)client.Value).Abort();
                    Remove(client.Key);
                }
            }
        }

        /// <summary>
        /// Ends every client's session, as a restart of the server does.
        /// </summary>
        internal void AbortAll()
        {
            KeyValuePair<string, TCallback>[] clients;
            lock (_clients)
            {
                clients = _clients.ToArray();
                _clients.Clear();
            }

            foreach (var client in clients)
                ((ICommunicationObject)client.Value).Abort();
        }

        private void Remove(string sessionId)
        {
            lock (_clients)
            {
                _clients.Remove(sessionId);
            }
        }
    }
}
