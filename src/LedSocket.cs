/*
 * Wraps two UDP sockets for talking to the device on port 10102. One is a server socket bound to
 * that port, whose received datagrams a background thread passes to ReceiveEvent subscribers. The
 * other is a client socket aimed at the device address, which is either opened with OpenClient,
 * used by SendClientData and closed with CloseClient, or created, used and closed inside a single
 * SendMessage call. Failures are swallowed or rethrown as an Exception carrying
 * ErroeCode.BaseSocket, and two flags record whether each socket is closed.
 */
using System;



using System.Net.Sockets;

using System.Net;

using System.Threading;

using System.Windows.Forms;


namespace TelveNo.F60

{
    public class LedSocket

    {

        public delegate void ReceiveHandle(IPEndPoint pipendpoint, byte[] pdata);

        Thread _receivethread;

        UdpClient _client;

        UdpClient _server;

        IPAddress _clientIP;

        IPAddress _localIP;

        int _clientport;

        bool _isclienclose;

        bool _isserverclose;


        public IPAddress ClientIP

        {

            get { return _clientIP; }

            set { _clientIP = value; }

        }


        public IPAddress LocalIP

        {

            get { return _localIP; }

            set { _localIP = value; }

        }


        public bool IsCloseClient

        {

            get { return _isclienclose; }

        }


        public bool IsCloseServer

        {

            get { return _isserverclose; }

        }


        public LedSocket()

        {

            try

            {

                _clientport = 10102;

                // The device address comes from the INI setting read by GetDeviceIP, which falls
                // back to the broadcast address.
                _clientIP = LocalNetWork.GetDeviceIP();

                // Binding the receive socket fails if port 10102 is already taken; the catch then
                // releases the socket, sets the closed flag and throws.
                _server = new UdpClient(_clientport);

                _isserverclose = false;

            }

            catch

            {

                if (_server != null)

                {

                    _server.Close();

                }

                _isserverclose = true;

                throw new Exception(ErroeCode.BaseSocket.ToString());

            }

        }



        public void OpenClient()

        {

            try

            {

                if (_localIP != null)

                {

                    // Port 0 binds to the chosen local address on a source port that the system
                    // picks.
                    IPEndPoint loepep = new IPEndPoint(_localIP, 0);

                    _client = new UdpClient(loepep);

                }

                else

                {

                    _client = new UdpClient();

                }

                // Connect fixes the remote end so Send needs no endpoint; any failure falls to the
                // catch, which closes the client.
                _client.Connect(new IPEndPoint(_clientIP, _clientport));

                _isclienclose = false;

            }

            catch

            {

                CloseClient();

            }

        }



        public void CloseClient()

        {

            try

            {

                _client.Close();

                _isclienclose = true;

            }

            catch

            { }

        }


        public void SendClientData(byte[] pdata)

        {

            try

            {

                // A closed client is turned into an exception only to reach the same catch. Every
                // failure here therefore ends in CloseClient and is not reported to the caller;
                // IsCloseClient shows the outcome.
                if (_isclienclose)

                {

                    throw new Exception(ErroeCode.BaseSocket.ToString());

                }

                _client.Send(pdata, pdata.Length);

            }

            catch

            {

                CloseClient();

            }

        }


        public void SendMessage(byte[] pdata)

        {

            try

            {

                try

                {

                    if (_localIP != null)

                    {

                        IPEndPoint ipep = new IPEndPoint(_localIP, 0);

                        _client = new UdpClient(ipep);

                    }

                    else

                    {

                        _client = new UdpClient();

                    }

                    // The flag is cleared before Connect, so the finally block closes this socket
                    // even when Connect or Send throws.
                    _isclienclose = false;

                    _client.Connect(new IPEndPoint(_clientIP, _clientport));

                    _client.Send(pdata, pdata.Length);

                }

                catch

                {

                    // By the time this reaches the caller, the finally block has already closed
                    // the socket.
                    throw new Exception(ErroeCode.BaseSocket.ToString());

                }

            }

            finally

            {

                if (!_isclienclose)

                {

                    _client.Close();

                }

                _isclienclose = true;

            }

        }


        ReceiveHandle ap;

        public event ReceiveHandle ReceiveEvent

        {

            add { ap += value; }

            remove { ap -= value; }

        }


        public void Start()

        {

            _receivethread = new Thread(DataReceiveProc);

            _receivethread.Start();

        }


        public void Close()

        {

            if (_receivethread != null)

            {

                _receivethread.Abort();

                _receivethread = null;

            }

            if (_server != null)

            {

                _server.Close();

                _server = null;

            }

            _isserverclose = true;

        }


        void DataReceiveProc()

        {

            // Receive blocks and replaces the endpoint with the sender of each datagram, so
            // handlers get the sender's address and port. Handlers run on this thread, not on the
            // UI thread.
            IPEndPoint loRIPEP = new IPEndPoint(IPAddress.Any, 10102);

            while (true)

            {

                byte[] lorrdata;

                lorrdata = _server.Receive(ref loRIPEP);

                if (ap != null)

                {

                    ap(loRIPEP, lorrdata);

                }

            }

        }

    }

}
