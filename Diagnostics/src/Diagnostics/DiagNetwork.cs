/*
 * Keeps the live state of a polled radio network. Connect opens the connection manager, builds a
 * parser on its serial port or socket, wires the parser's packet events to the handlers here, and
 * starts a poller that shares the poll list and the results map. Each parser event is marshaled
 * onto the parent form's thread. There the handler adds the packet's address to the poll list,
 * creates or updates a Radio in the results map, and raises RadioUpdatedEvent. While connected,
 * one timer on the form's thread lets radios raise no-response alerts, and another on a pool
 * thread gathers each radio's latest alerts into a bounded global queue, the alerts log and
 * optional email. Disconnect stops the loggers, poller, parser, connection and timers, and the XML
 * methods save and restore the options, poll list, master ID and radios.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using QuariTix;
using System.Web.Mail;
using System.Xml;
using System.Runtime.CompilerServices;
using System.Timers;


using Norlavik;

namespace Diagnostics
{
    public class DiagNetwork : IXmlPersister
    {
        /// <summary>
        /// All four events are raised without a null check, so each needs a subscriber before any
        /// code path that raises it runs.
        /// </summary>
        public event DisconnectedNotice DisconnectedEvent;
        public event RadioUpdatedNotice RadioUpdatedEvent;
        public event ResponsesUpdatedNotice ResponsesUpdatedEvent;
        public event ClearNetworkResultsNotice ClearNetworkResultsEvent;

        /// <summary>
        /// Keyed by radio address as a boxed int, with a Radio as the value. The packet handlers
        /// add and update entries, and the poller and both timers read it.
        /// </summary>
        private Hashtable _resultsMap = new Hashtable();
        /// <summary>
        /// Radio addresses in the order they were first seen. The handlers add an address only when
        /// Contains finds no equal boxed int. The poller is given this same object.
        /// </summary>
        private ArrayList _pollList = new ArrayList();
        /// <summary>
        /// Global alert history, oldest first. This object is also the lock that guards both the
        /// queue and _alertsLog.
        /// </summary>
        private Queue _globalAlertsQueue = new Queue();

        private DiagNetworkOptions _options;

        private DiagFileLogger _alertsLog;
        private DiagFileLogger _diagLog;

        private DiagParser _theParser;
        private DiagPoller _thePoller;

        private Form _parent;

        private bool _debug = false;
        private bool _connected = false;
        private bool _pollerPaused = false;

        /// <summary>
        /// Address from the latest F0 packet whose address was new to the poll list. F8 packets
        /// with no repeaters read this radio's noise.
        /// </summary>
        private int _masterID = 0;

        private int _f0PacketCount = 0;

        /// <summary>
        /// Running total of F0 bytesSent, reset only by ClearResults.
        /// </summary>
        private int _masterBytesIn = 0;

        /// <summary>
        /// Time of the last flow-control adjustment. Flagged F0 packets that arrive within
        /// PollFlowControlDampTimeout ms of it change nothing, which spaces the adjustments out. It
        /// starts at construction time.
        /// </summary>
        private DateTime _pollFlowControlDampTimestamp = DateTime.Now;

        /// <summary>
        /// This timer fires every 5 s on the parent form's thread, where packets add radios. It
        /// lets radios raise no-response alerts.
        /// </summary>
        private System.Timers.Timer _responseTickler = new System.Timers.Timer(5000);

        /// <summary>
        /// Fires every 2 s while connected. It has no SynchronizingObject, so its handler runs on a
        /// thread-pool thread, unlike the response timer.
        /// </summary>
        private System.Timers.Timer _alertsHarvester = new System.Timers.Timer(2000);

        /// <summary>
        /// Set by changes that should be saved, and cleared by SaveToElement.
        /// </summary>
        private bool _dirty = false;

        /// <summary>
        /// Both timers stay disabled until Connect. Binding the response timer to the form runs its
        /// handler on the same thread as the packet handlers that write the results map.
        /// </summary>
        public DiagNetwork(Form parent)
        {
            _parent = parent;

            _options = new DiagNetworkOptions();

            _responseTickler.Enabled = false;
            _responseTickler.SynchronizingObject = _parent;
            _responseTickler.Elapsed += new System.Timers.ElapsedEventHandler(this.ResponseTimerTickHandler);

            _alertsHarvester.Enabled = false;
            _alertsHarvester.Elapsed += new System.Timers.ElapsedEventHandler(this.AlertsHarvesterTickHandler);
        }


        public string SaveToString() 
        {
            return XmlIOHelper.SaveToString(this);
        }

        public void SaveToFile(string filename, bool zip, string zipPassword) 
        {
            XmlIOHelper.SaveToFile(this, filename, zip, zipPassword);
        }

        public bool LoadFromString(string theXML) 
        {
            return XmlIOHelper.LoadFromString(this, theXML);
        }

        public bool LoadFromFile(string filename, bool zip, string zipPassword) 
        {
            return XmlIOHelper.LoadFromFile(this, filename, zip, zipPassword);
        }

        public XmlElement SaveToElement(XmlDocument theDoc) 
        {
            XmlElement theElement = theDoc.CreateElement("DiagNetwork");

            //
            // Get network options
            //
            XmlElement optionsElement = _options.SaveToElement(theDoc);
            theElement.AppendChild(optionsElement);

            //
            // Get the poll list
            //
            XmlElement pollElement = theDoc.CreateElement("PollList");
            for (int p = 0; p < _pollList.Count; p++)
            {
               XmlElement radioPollIdElement = theDoc.CreateElement("PollID");
               radioPollIdElement.SetAttribute("ID", _pollList[p].ToString());
               pollElement.AppendChild(radioPollIdElement);
            }
            theElement.AppendChild(pollElement);

            //
            // Get the results map
            //
            XmlElement radiosElement = theDoc.CreateElement("Radios");
            radiosElement.SetAttribute("MasterID", _masterID.ToString());

            // Hashtable order is unspecified, so radios are written in no set order.
            // LoadFromElement rebuilds the map by ID, so the order does not matter.
            IDictionaryEnumerator resultsMapEnum = _resultsMap.GetEnumerator();
            while (resultsMapEnum.MoveNext()) 
            {
                Radio theRadio = (Radio)resultsMapEnum.Value;

                XmlElement radioElement = theRadio.SaveToElement(theDoc);
                radiosElement.AppendChild(radioElement);
            }

            theElement.AppendChild(radiosElement);

            // Building the element counts as saved even if the caller never writes it anywhere.
            _dirty = false;

            return theElement;
        }

        /// <summary>
        /// Any exception is caught and returns false, including a non-numeric PollID ID or a
        /// repeated radio ID. The work done before the failure stays: options may already be
        /// replaced and the lists partly filled.
        /// </summary>
        public bool LoadFromElement(XmlElement theElement) 
        {
            try
            {
                //
                // Try and get the Options
                //
                XmlElement optionsElement = XmlIOHelper.GetUniqueElement("Options", theElement);
                // Without an Options element the current options stay as they are.
                if (optionsElement != null)
                {
                    _options.LoadFromElement(optionsElement);
                }

                //
                // Try and get the poll list...
                //
                _pollList.Clear();
                XmlElement pollListElement = XmlIOHelper.GetUniqueElement("PollList", theElement);
                if (pollListElement != null)
                {
                    // PollID elements are gathered from anywhere below theElement; the PollList
                    // element only has to exist for them to be read. Elements without an ID
                    // attribute are skipped.
                    XmlNodeList pollIdNodeList = theElement.GetElementsByTagName("PollID");
                    if (pollIdNodeList != null)
                    {
                        for (int p = 0; p < pollIdNodeList.Count; p++)
                        {
                            XmlElement theElem = (XmlElement)pollIdNodeList[p];

                            if (theElem.HasAttribute("ID"))
                            {
                                int pollId = Convert.ToInt32(theElem.GetAttribute("ID"));
                                _pollList.Add(pollId);
                            }
                        }
                    }
                }


                //
                // Try and load the results
                //
                _resultsMap.Clear();
                XmlElement radiosElement = XmlIOHelper.GetUniqueElement("Radios", theElement);
                if (radiosElement != null)
                {
                    XmlIOHelper.GetAttributeValue(radiosElement, "MasterID", ref _masterID);

                    XmlNodeList radioNodeList = theElement.GetElementsByTagName("Radio");
                    if (radioNodeList != null)
                    {
                        for (int p = 0; p < radioNodeList.Count; p++)
                        {
                            XmlElement radioElement = (XmlElement)radioNodeList[p];
                            // Each radio is built with the current AlertsConfig, so the options
                            // must load before the radios, as they do above.
                            Radio newRadio = new Radio(radioElement, _options.AlertsConfig);
                            // Hashtable.Add throws on a repeated ID, which ends the load with
                            // false.
                            _resultsMap.Add(newRadio.ID, newRadio);
                        }
                    }
                }

                return true;
            }
            catch 
            {
                return false;
            }
        }


        public bool IsConnected 
        {
            get 
            {
                return _connected;
            }
        }

        public bool IsDirty 
        {
            get
            {
                return (_dirty);
            }
            set
            {
                _dirty = value;
            }
        }
        

        public int MasterID 
        {
            get 
            {
                return _masterID;
            }
        }

        public int MasterPacketCount 
        {
            get 
            {
                return _f0PacketCount;
            }
        }

        public ConnectionManager ConnectionManager 
        {
            get
            {
                return _options.ConnectionManager;
            }
        }

        public DiagPoller Poller 
        {
            get
            {
                return _thePoller;
            }
        }

        public DiagParser Parser 
        {
            get
            {
                return _theParser;
            }
        }
  
        /// <summary>
        /// Returns the live map, not a copy, so a caller's changes are seen by the poller and the
        /// handlers.
        /// </summary>
        public Hashtable ResultsMap 
        {
            get 
            {
                return _resultsMap;
            }
        }

        /// <summary>
        /// The live list that the poller polls from; a caller's additions or removals change what
        /// gets polled.
        /// </summary>
        public ArrayList PollList 
        {
            get
            {
				return _pollList;
            }
        }

        public AlertsConfiguration AlertsConfig 
        {
            get
            {
                return _options.AlertsConfig;
            }
        }

        /// <summary>
        /// Replacing the whole options object also swaps the ConnectionManager and AlertsConfig
        /// that are read through it.
        /// </summary>
        public DiagNetworkOptions Options
        {
            get 
            {
                return _options;
            }
            set 
            {
                _options = value;
                _dirty = true;
            }
        }

        /// <summary>
        /// Marks the network dirty only on an actual change, so setting the same value again does
        /// not ask for a save. PlotNoise and PlotDecode work the same way.
        /// </summary>
        public bool PlotSignal 
        {
            get 
            {
                return _options.PlotSignal;
            }
            set 
            {
                if (value != _options.PlotSignal)
                {
                    _options.PlotSignal = value;
                    _dirty = true;
                }
            }
        }

        public bool PlotNoise 
        {
            get 
            {
                return _options.PlotNoise;
            }
            set 
            {
                if (value != _options.PlotNoise)
                {
                    _options.PlotNoise = value;
                    _dirty = true;
                }
            }
        }
        public bool PlotDecode 
        {
            get 
            {
                return _options.PlotDecode;
            }
            set 
            {
                if (value != _options.PlotDecode)
                {
                    _options.PlotDecode = value;
                    _dirty = true;
                }
            }
        }




        public DiagAlertLogEntry[] GlobalAlerts
        {
            get
            {
                // The snapshot is a copy, so callers can iterate it while the harvester keeps
                // adding to the live queue; the queue's lock keeps the harvester out meanwhile.
                lock (_globalAlertsQueue)
                {
                    DiagAlertLogEntry[] alerts = new DiagAlertLogEntry[_globalAlertsQueue.Count];
                    _globalAlertsQueue.CopyTo(alerts, 0);
                    return (alerts);
                }
            }
        }


        /// <summary>
        /// Under the queue's lock, so a harvester enqueue cannot interleave with the clear.
        /// </summary>
        public void ClearAlertLog() 
        {
            lock (_globalAlertsQueue)
            {
                _globalAlertsQueue.Clear();
            }
        }


        /// <summary>
        /// Returns true only after the parser, poller, loggers and both timers are started. It
        /// returns false when the connection manager fails, or when its mode is neither Serial nor
        /// IP.
        /// </summary>
        public bool Connect(bool dio) 
        {
            if (this.ConnectionManager.Connect(false))
            {
                _dirty = true;

                // Connection mode dependancy
                if (this.ConnectionManager.Mode == ConnectionMode.Serial)
                {
                    _theParser = new DiagParser(this.ConnectionManager.SerialPort);
                }
                else if (this.ConnectionManager.Mode == ConnectionMode.IP)
                {
                    _theParser = new DiagParser(this.ConnectionManager.Socket);
                }
                else 
                {
                    _connected = false;
                    return (_connected);
                }

                // Plumb the event pipe
                _theParser.f0Event += new newF0EventHandler(this.newF0Packet);
                _theParser.f2Event += new newF2EventHandler(this.newF2Packet);
                _theParser.f8Event += new newF8EventHandler(this.newF8Packet);
                _theParser.f5Event += new newF5EventHandler(this.newF5Packet);
                _theParser.disconnectedEvent += new newDisconnectedEventHandler(this.newDisconnectedEvent);

                // Start the parser thread
                _theParser.start();

                // Start the poller thread
                _thePoller = new DiagPoller(_theParser, _pollList, _resultsMap);
                // The poller starts from the option values, and Disconnect resets those values to
                // their defaults. Flow control later changes only this poller's own interval.
                _thePoller.pollingInterval = _options.PollInterval;
                _thePoller.pollingRate = _options.PollRate;
                _thePoller.start(); 

                // Start main network level logging if configured
                if (_options.LogDiag && _diagLog == null)
                {
                    _diagLog = new DiagFileLogger(_options.DiagLogPath, DiagFileLogger.MODE_DIAGNOSTICS);
                }
                if (_options.LogAlerts && _alertsLog == null) 
                {
                    _alertsLog = new DiagFileLogger(_options.AlertsLogPath, DiagFileLogger.MODE_ALERTS);
                }

                //
                // Start up the response tickler
                //
                _responseTickler.Start();
                _alertsHarvester.Start();


                _connected = true;
                return (_connected);
            }

            _connected = false;
            return (_connected);
        }

        /// <summary>
        /// Each part is null-checked, so a call while never connected only disconnects the
        /// connection manager, stops the timers and resets the polling defaults.
        /// </summary>
        public void Disconnect() 
        {
            //
            // Stop our event processor threads
            //
            if (_diagLog != null)
            {
                _diagLog.Shutdown();
                _diagLog = null;
            }
            if (_alertsLog != null)
            {
                // Under the queue's lock, so the harvester is not writing an alert meanwhile.
                lock (_globalAlertsQueue)
                {
                    _alertsLog.Shutdown();
                    _alertsLog = null;
                }
            }
            //
            // Stop the poller.
            //
            if (_thePoller != null) 
            {
                // The poller is shut down before the parser it sends through.
                _thePoller.shutdown();
                _thePoller = null;
            }

            //
            // Stop the parser
            //
            if (_theParser != null) 
            {
                _theParser.shutdown();
                // Removing with new delegate instances works because delegates compare equal by
                // target and method.
                _theParser.f0Event -= new newF0EventHandler(this.newF0Packet);
                _theParser.f2Event -= new newF2EventHandler(this.newF2Packet);
                _theParser.f8Event -= new newF8EventHandler(this.newF8Packet);
                _theParser.f5Event -= new newF5EventHandler(this.newF5Packet);
                _theParser.disconnectedEvent -= new newDisconnectedEventHandler(this.newDisconnectedEvent);
                _theParser = null;
            }


            //
            // Close the connection
            //

            this.ConnectionManager.Disconnect();

            //
            // Stop the response tickler
            //
            _responseTickler.Stop();

            //
            // Stop the alerts harvester!
            //
            _alertsHarvester.Stop();


            //
            // Restore the default polling settings.
            //
            _options.PollInterval = _options.DefaultPollInterval;
            _options.PollRate = _options.DefaultPollRate;

            // Cleared only after everything has stopped; newDisconnectedEvent checks this flag
            // before calling Disconnect again.
            _connected = false;
        }

        /// <summary>
        /// Clears the PollList, the results Map, Packet Counts, and the global Alerts Log
        /// </summary>
        public void ClearResults() 
        {
            // Works whether connected or not. A running poller keeps the same list and map, now
            // empty, so they refill only from addresses in new packets.
            _masterID = 0;
            _masterBytesIn = 0;

            _f0PacketCount = 0;

            _pollList.Clear();
            _resultsMap.Clear();
       
            this.ClearAlertLog();
            
            _dirty = true;

            ClearNetworkResultsEvent(this);
        }


        /// <summary>
        /// Local delegate types for Control.Invoke, used to rerun each parser callback on the
        /// form's thread.
        /// </summary>
        private delegate void newDisconnectedEventHandlerLocal(object sender, DisconnectedEventArgs e);
        private delegate void newF0EventHandlerLocal(object sender, PacketEventArgs e);
        private delegate void newF2EventHandlerLocal(object sender, PacketEventArgs e);
        private delegate void newF5EventHandlerLocal(object sender, PacketEventArgs e);
        private delegate void newF8EventHandlerLocal(object sender, PacketEventArgs e);




        private void ResponseTimerTickHandler(object source, System.Timers.ElapsedEventArgs e) 
        {
            // The values are copied into an array first, so the alerts raised in the loop work on a
            // fixed list of radios.
            Radio[] radios = new Radio[_resultsMap.Count];
            _resultsMap.Values.CopyTo(radios, 0);

            if (_debug)
            {
                Console.WriteLine("Response Alert Tickler Triggered with {0} radios to tickle.", radios.Length);
            }

            for (int p = 0; p < radios.Length; p++)
            {
                radios[p].ProcessResponseAlert();
            }

            // This runs on the parent form's thread and is raised with no null check, so a
            // subscriber must be attached.
            ResponsesUpdatedEvent(this);
        }

        /// <summary>
        /// Runs on a pool thread. It reads each radio's LastAlerts and sends every alert on to the
        /// global queue, the email check and the alerts log, in that order.
        /// </summary>
        private void AlertsHarvesterTickHandler(object source, System.Timers.ElapsedEventArgs e) 
        {
            Radio[] radios = new Radio[_resultsMap.Count];
            _resultsMap.Values.CopyTo(radios, 0);

            for (int p = 0; p < radios.Length; p++)
            {
                // A null LastAlerts skips that radio.
                DiagAlertLogEntry[] alerts = radios[p].LastAlerts;

                if (alerts != null)
                {
                    for (int x = 0; x < alerts.Length; x++) 
                    {
                        // Each alert is queued, emailed and logged before the queue is trimmed.
                        // The queue can briefly hold GlobalAlertLogMaxSize + 1 entries, and then
                        // the oldest one is dropped. The queue and the alerts log are used under
                        // the queue's lock, as the UI thread reads, clears and disconnects; the
                        // email is sent outside it.
                        lock (_globalAlertsQueue)
                        {
                            _globalAlertsQueue.Enqueue(alerts[x]);
                        }

                        processAlertEmailNotification(alerts[x]);

                        lock (_globalAlertsQueue)
                        {
                            if (_options.LogAlerts && _alertsLog != null) 
                            {
                                _alertsLog.Log(alerts[x]);
                            }

                            //
                            // Lets keep the alerts queue at a managable size...
                            //
                            if (_globalAlertsQueue.Count > _options.GlobalAlertLogMaxSize)
                            {
                                _globalAlertsQueue.Dequeue();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each of the seven alert types sends mail only when its own flag in AlertsConfig is on,
        /// and any other type sends nothing. This runs on the harvester thread, so a slow send
        /// delays the rest of this tick's alerts.
        /// </summary>
        private void processAlertEmailNotification(DiagAlertLogEntry entry)
        {
            switch(entry.AlertType)
            {
                case DiagAlertLogEntry.ALERT_SIGNAL:
                    if (_options.AlertsConfig.InSignalEmailNotificationEnabled)
                    {
                        SendAlertEmail(entry);
                    }
                    break;
                case DiagAlertLogEntry.ALERT_MARGIN:
                    if (_options.AlertsConfig.InMarginEmailNotificationEnabled)
                    {
                        SendAlertEmail(entry);
                    }
                    break;
                case DiagAlertLogEntry.ALERT_NOISE:
                    if (_options.AlertsConfig.InNoiseEmailNotificationEnabled)
                    {
                        SendAlertEmail(entry);
                    }
                    break;
                case DiagAlertLogEntry.ALERT_DECODE:
                    if (_options.AlertsConfig.DecodeEmailNotificationEnabled)
                    {
                        SendAlertEmail(entry);
                    }
                    break;
                case DiagAlertLogEntry.ALERT_RESPONSE:
                    if (_options.AlertsConfig.ResponseEmailNotificationEnabled)
                    {
                        SendAlertEmail(entry);
                    }
                    break;
                case DiagAlertLogEntry.ALERT_VOLTAGE:
                    if (_options.AlertsConfig.VoltageEmailNotificationEnabled)
                    {
                        SendAlertEmail(entry);
                    }
                    break;
                case DiagAlertLogEntry.ALERT_VSWR:
                    if (_options.AlertsConfig.VswrEmailNotificationEnabled)
                    {
                        SendAlertEmail(entry);
                    }
                    break;
            }
        }

        private void SendAlertEmail(DiagAlertLogEntry entry)
        {
            // Every exception is swallowed, so a mail failure never stops the harvester loop. The
            // alert is still queued and logged.
            try
            {
                MailMessage notification = new MailMessage();

                notification.To = _options.AlertsConfig.GlobalAlertsNotificationAddress;
                notification.From = _options.AlertsConfig.NotificationFromAddress;
                notification.Subject = "Norlavik Diagnostics Alert Notification";
                // The body holds the timestamp in general date/time format ("G"), the radio ID,
                // the name, the alert type text and the message, between dashed lines.
                notification.Body = "\r\n--------" +
                    "\r\n" + entry.TimeStamp.ToString("G") +
                    "\r\nRadio ID: " + entry.ID +
                    "\r\nName: " + entry.Name + 
                    "\r\nAlert Type: " + entry.AlertTypeString + 
                    "\r\nDetail: " + entry.Message +
                    "\r\n----------";


                // The authentication, username and password fields are added only when the server
                // is set to require authentication.
                if (_options.AlertsConfig.SmtpServerRequiresAuth)
                {
                    notification.Fields.Add("http://schemas.microsoft.com/cdo/configuration/smtpauthenticate", "1");
                    notification.Fields.Add("http://schemas.microsoft.com/cdo/configuration/sendusername", _options.AlertsConfig.SmtpServerUsername);
                    notification.Fields.Add("http://schemas.microsoft.com/cdo/configuration/sendpassword", _options.AlertsConfig.SmtpServerPassword);
                }

                // SmtpServer is a static setting, so it is assigned on each send, and the
                // currently configured address applies to every mail.
                SmtpMail.SmtpServer = _options.AlertsConfig.SmtpServerAddress;
                SmtpMail.Send(notification);
            }
            catch
            {}
        }

        /// <summary>
        /// Called on the parser thread. Invoke reruns this method on the form's thread and blocks
        /// the parser until it returns, so all packet handlers change the map and the list on that
        /// one thread.
        /// </summary>
        private void newF0Packet(object sender, PacketEventArgs e)
        {
            if (_parent.InvokeRequired)
            {
                _parent.Invoke(new newF0EventHandlerLocal(newF0Packet), new object[] {sender, e});
                return;
            }

            F0Packet thePacket = (F0Packet)e.Packet;

            _f0PacketCount++;

            //
            // Check the pollFlowControl byte...
            //
            if (thePacket.pollFlowControl)
            {
                // Example with MaxPollInterval 1000 and interval 800: two flagged packets, each
                // more than PollFlowControlDampTimeout ms after the last adjustment, raise the
                // interval to 900 and then 1000. The next such packet finds 1000 not below the max
                // and pauses the poller instead.
                if (DateTime.Now.Subtract(_pollFlowControlDampTimestamp).TotalMilliseconds > _options.PollFlowControlDampTimeout &&
                    _thePoller != null)
                {
                    if (_thePoller.pollingInterval < _options.MaxPollInterval)
                    {
                        _thePoller.pollingInterval += 100;
                    }
                    else
                    {
                        _thePoller.Paused = true;
                        _pollerPaused = true;
                    }

                    _pollFlowControlDampTimestamp = DateTime.Now;
                }
            }

            // Any F0 packet without the flag resumes a paused poller at once. The raised interval
            // stays until Disconnect discards the poller.
            if (!thePacket.pollFlowControl && _pollerPaused)
            {
                _thePoller.Paused = false;
                _pollerPaused = false;
            }
            

            _masterBytesIn += thePacket.bytesSent;

            // A new address in the poll list becomes MasterID. An address that another packet type
            // already listed does not.
            if (!_pollList.Contains(thePacket.address))  
            {
                _pollList.Add(thePacket.address);
                _masterID = thePacket.address;
            }

            // A radio's first F0 packet creates it and is not written to the diagnostics log.
            // Later F0 packets update the radio and, when diagnostics logging is on, log its
            // LastLogData.
            if (!_resultsMap.Contains(thePacket.address)) 
            {
                _resultsMap.Add(thePacket.address, new Radio(thePacket, _options.AlertsConfig));
            
                RadioUpdatedEvent(this, e);
            }
            else
            {
                ((Radio)_resultsMap[thePacket.address]).Update(thePacket);

                RadioUpdatedEvent(this, e);

                if (_options.LogDiag && _diagLog != null)
                {
                    DiagLogData lastDiagData = ((Radio)_resultsMap[thePacket.address]).LastLogData;
                    if (lastDiagData != null)
                    {
                        _diagLog.Log(lastDiagData);
                    }
                }
            }
       }

        /// <summary>
        /// An F2 packet updates only a radio already in the map. For an unknown address it adds the
        /// address to the poll list and raises no event.
        /// </summary>
        private void newF2Packet(object sender, PacketEventArgs e)
        {
            if (_parent.InvokeRequired)
            {
                _parent.Invoke(new newF2EventHandlerLocal(newF2Packet), new object[] {sender, e});
                return;
            }

            F2Packet thePacket = (F2Packet)e.Packet;

            if (!_pollList.Contains(thePacket.address)) 
            {
                _pollList.Add(thePacket.address);
            }

            if (!_resultsMap.Contains(thePacket.address)) 
            {
                return;
            }

            ((Radio)_resultsMap[thePacket.address]).Update(thePacket);

            RadioUpdatedEvent(this, e);

            if (_debug)
            {
                Console.WriteLine("Got F2 Packet from: {0}", thePacket.address);
            }
        }

        /// <summary>
        /// An unknown address gets a Radio built from this F8 packet, with no repeater handling. A
        /// known one is updated with a noise value taken from the master or from the first
        /// repeater.
        /// </summary>
        private void newF8Packet(object sender, PacketEventArgs e)
        {
            if (_parent.InvokeRequired)
            {
                _parent.Invoke(new newF8EventHandlerLocal(newF8Packet), new object[] {sender, e});
                return;
            }

            int prevValue;

            F8Packet thePacket = (F8Packet)e.Packet;

            if (_debug)
            {
                Console.WriteLine ("Got an F8 Packet in main form with ID: {0}", thePacket.address);
            }

            if (!_pollList.Contains(thePacket.address)) 
            {
                _pollList.Add(thePacket.address);
            }

            if (!_resultsMap.Contains(thePacket.address)) 
            {
                _resultsMap.Add(thePacket.address, new Radio(thePacket, _options.AlertsConfig));

                RadioUpdatedEvent(this, e);
            }
            else
            {
                //
                // Loop over the repeater stuff to see if we need to add any of it to the poll list...
                //
                if (thePacket.numRepeaters == 0)
                {
                    // With no repeaters, the master's noise is used; before an F0 packet has made
                    // the master known it is 0, as for an unknown first repeater below.
                    prevValue = _resultsMap.Contains(_masterID) ? (((Radio)_resultsMap[_masterID]).InNoise) : 0;
                }
                else
                {
                    // Each row describes one repeater, and column 0 holds its address.
                    int[,] theData = thePacket.repeaterData;

                    //
                    // Set the repeater value to zero if the first repeater
                    // doesn't contain any information.  This must be done because 
                    // using previously obtained InNoise values to calculate repeater parameters
                    // can cause invalid OPER status the because the entire noise calculation is based
                    // on noise values from ONLY radios that connect to the traget radio.
                    //
                    if (_resultsMap.Contains(theData[0,0]))
                    {
                        prevValue = (((Radio)_resultsMap[theData[0,0]]).InNoise);
                    }
                    else
                    {
                        prevValue = 0;
                    }

                    //
                    // Set up repeater stuff.
                    //
                    for (int w = 0; w < theData.GetLength(0); w++)
                    {
                        if (!_pollList.Contains(theData[w,0]))
                        {
                            _resultsMap.Add(theData[w,0], new Radio(theData[w,0], null, _options.AlertsConfig));

                            _pollList.Add(theData[w,0]);
                        }
                    }
                }

                ((Radio)_resultsMap[thePacket.address]).Update(thePacket, prevValue);

                RadioUpdatedEvent(this, e);

                if (_options.LogDiag && _diagLog != null)
                {
                    DiagLogData lastDiagData = ((Radio)_resultsMap[thePacket.address]).LastLogData;
                    if (lastDiagData != null)
                    {
                        _diagLog.Log(lastDiagData);
                    }
                }
            }
        }

        /// <summary>
        /// Same create-or-update pattern as F0, but with no master tracking, flow control or
        /// diagnostics logging.
        /// </summary>
        private void newF5Packet(object sender, PacketEventArgs e)
        {
            if (_parent.InvokeRequired)
            {
                _parent.Invoke(new newF5EventHandlerLocal(newF5Packet), new object[] {sender, e});
                return;
            }

            F5Packet thePacket = (F5Packet)e.Packet;

            if (_debug)
            {
                Console.WriteLine("The GUI Thread just got an F5 Packet with address: {0}", thePacket.address);
            }
         
            if (!_pollList.Contains(thePacket.address)) 
            {
                _pollList.Add(thePacket.address);

            }

            if (!_resultsMap.Contains(thePacket.address)) 
            {
                _resultsMap.Add(thePacket.address, new Radio(thePacket, _options.AlertsConfig));
                
                RadioUpdatedEvent(this, e);
            }
            else
            {
                ((Radio)_resultsMap[thePacket.address]).Update(thePacket);

                RadioUpdatedEvent(this, e);
            }
        }

        /// <summary>
        /// Raised on the parser's thread and marshaled to the form. Disconnect runs only while
        /// still connected, so a notice that arrives after a manual Disconnect does not tear down
        /// twice. DisconnectedEvent is raised either way.
        /// </summary>
        private void newDisconnectedEvent(object sender, DisconnectedEventArgs e)
        {
            if (_parent.InvokeRequired)
            {
                _parent.Invoke(new newDisconnectedEventHandlerLocal(newDisconnectedEvent), new object[] {sender, e});
                return;
            }

            if (_connected)
            {
                this.Disconnect();
            }
            else 
            {
                if (_debug) 
                {
                    Console.WriteLine("We weren't connected");
                }
            }

            DisconnectedEvent(this);
        }


    }
}
