/*
 * Listens on loopback and accepts clients in an asynchronous chain. Connected clients go into a
 * locked list, and ASCII event strings are broadcast to all of them. mainForm, set in StartAPI, is
 * the window that incoming commands act on.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace ZalleDor
{
    //The program's TCP API: clients connect to 127.0.0.1 port 1100 and receive its events.
    class N3FJPTCP
    {
        private static Form1 mainForm;
        private static TcpListener listener;
        private static List<TcpClient> clients = new List<TcpClient>();

        public static void StartAPI(Form1 f)
        {
            mainForm = f;
            // The form is stored on every call, but the listener starts only once.
            if (listener != null) return;
            try
            {
                listener = new TcpListener(IPAddress.Loopback, 1100);
                listener.Start();
                listener.BeginAcceptTcpClient(ClientConnected, null);
            }
            catch (SocketException)
            {
                listener = null;  //Port in use: the program runs without the API.
            }
        }

        private static void ClientConnected(IAsyncResult ar)
        {
            TcpClient client = listener.EndAcceptTcpClient(ar);
            lock (clients)
            {
                clients.Add(client);
            }
            // Re-arming after each accept keeps the listener taking more clients.
            listener.BeginAcceptTcpClient(ClientConnected, null);
        }

        private static void SendToClients(string command)
        {
            byte[] data = Encoding.ASCII.GetBytes(command);
            lock (clients)
            {
                // Iterating a snapshot lets a failed client be removed during the loop. The lock
                // is shared with ClientConnected.
                foreach (TcpClient client in clients.ToArray())
                {
                    try
                    {
                        client.GetStream().Write(data, 0, data.Length);
                    }
                    catch
                    {
                        client.Close();  //The client has gone.
                        clients.Remove(client);
                    }
                }
            }
        }

        public static void CallTabDupeEvent(string call, string message)
        {
            // The call and message are inserted as they are.
            SendToClients("<CMD><CALLTABDUPEEVENT><CALL>" + call + "</CALL><VALUE>" + message + "</VALUE></CMD>");
        }

        //Applies a <CMD><NAME><VALUE>v</VALUE></CMD> command to the main window.
        public static void FormAction(string command)
        {
            if (command.StartsWith("<CMD><MAINFORMLIST><VALUE>") && mainForm != null)
            {
                // For "<CMD><MAINFORMLIST><VALUE>30</VALUE></CMD>", the text between the tags,
                // "30", is taken, and the main list shows 30 contacts.
                int from = command.IndexOf("<VALUE>") + "<VALUE>".Length;
                mainForm.ListMainList(Convert.ToInt32(command.Substring(from, command.IndexOf("</VALUE>") - from)));
            }
        }
    }
}
