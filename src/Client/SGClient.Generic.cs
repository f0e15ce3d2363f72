/*
 * Provides a per-type singleton client that is configured from a JSON text asset and acts as a
 * service container and event hub. Initialize publishes the instance to SGGlobals, fills its
 * opted-in fields and its service list from the JSON, adds a default logger if none was
 * configured, and then initializes and starts every registered service. Services live in a
 * serialized list plus a type-keyed lookup that is rebuilt lazily. Register and Unregister
 * reference-count entries in both. Event methods forward to one shared broadcaster instance.
 * Disposal clears the broadcaster receivers and then disposes all services and the hidden
 * "Services" GameObject.
 */
using UnityEngine;
using System;
using System.Reflection;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Converters;
using UnityEngine.UI;
using UnityEngine.Events;

namespace RENNOTIA.Client {
    /// <summary>
    /// OptIn means Json.NET reads and writes only the members marked with JsonProperty. All other
    /// state stays out of the configuration.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public abstract class SGClient<C> : SGMonoBehaviourSingleton<C>, ISGClient
        where C : SGClient<C> {

        #region Service Fields

        /// <summary>
        /// The Order values fix where each service entry appears when the client is serialized.
        /// They come after "$type" and "services", which use the lowest orders.
        /// </summary>
        [JsonProperty("Device", Order=0)]
        private ISGDeviceService m_device;

        [JsonProperty("Logger", Order=1)]
        private ISGLoggingService m_logger;

        [JsonProperty("Serializer", Order=2)]
        public ISGSerializationService m_serializer { get; private set; }

        [JsonProperty("Compression", Order=3)]
        public ISGCompressionService Compression { get; private set; }

        [JsonProperty("Server", Order=4)]
        private ISGServerService m_server;

        [JsonProperty("Assets", Order=5)]
        private ISGAssetService m_assets;

        [JsonProperty("AssetBundles", Order=6)]
        public ISGAssetBundleService AssetBundles { get; private set; }

        [JsonProperty("Slots", Order=7)]
        public ISGSlotGameService Slots { get; private set; }

        #endregion Services =============

        #region Client Fields

        [HideInInspector]
        [JsonProperty("product_name")]
        private string m_productName;

        [HideInInspector]
        [JsonProperty("bundle_identifier")]
        private string m_bundleIdentifier;

        [HideInInspector]
        [JsonProperty("version")]
        private string m_version;

        [HideInInspector]
        [JsonProperty("short_version")]
        private int m_shortVersion;

        [HideInInspector]
        [JsonProperty("build_number")]
        private int m_buildNumber;

        [HideInInspector]
        [JsonProperty("android_bundle_version_code")]
        private int m_androidBundleVersionCode;

        [HideInInspector]
        [JsonProperty("iOSTargetDevice")]
        private string m_iOSTargetDevice;

        /// <summary>
        /// Int32.MaxValue-3 places "env" after the unordered properties when the client is
        /// serialized.
        /// </summary>
        [JsonProperty("env", Order=Int32.MaxValue-3)]
        private SGEnvironment m_environment;

        [JsonProperty("platform")]
        private SGClientPlatform m_platform;

        [JsonProperty("repository")]
        private string m_repository;

        [JsonProperty("fork")]
        private string m_fork;

        [JsonProperty("branch")]
        private string m_branch;

        /// <summary>
        /// The player has no JsonProperty, so it is never loaded from configuration and is set only
        /// through the Player setter.
        /// </summary>
        private ISGPlayer m_player;

        /// <summary>
        /// This count tracks how many callers have asked to keep the screen awake. See
        /// SuspendDeviceSleepTimer.
        /// </summary>
        private int m_suspendDeviceSleepTimer = 0;

        private bool disposed;

        #endregion Fields ===============

        #region Services

        public static C Initialize(TextAsset configuration) {
            // Release runs before Instance is read. The instance is then stored in SGGlobals
            // before Setup, so GetClient already returns it while the configuration is populated
            // and the services start.
            Release();

            C instance = Instance;
            SGSingleton<SGGlobals>.Instance.Client = (ISGClient)instance;
            instance.Setup(configuration);
            // Services are initialized only after Setup, so the list filled from JSON and any
            // default logger are already registered.
            instance.InitializeConfiguredServices();
            return instance;
        }

        protected virtual void Setup(TextAsset configuration) {
            LoadConfiguration(configuration);
            OnSetupComplete();
        }

        protected virtual void OnSetupComplete() {
            // If the configuration supplied no logger, a Unity logging service is registered. It
            // is created and initialized immediately and added to the registered services.
            if (Logger == null)
                Logger = Register<SGUnityLoggingService>();
        }

        private void LoadConfiguration(TextAsset configuration) {
            // PopulateObject writes into this existing instance rather than creating a new one.
            // The JSON "services" array therefore fills m_registeredService directly.
            JsonConvert.PopulateObject(configuration.text, this, SGSingleton<SGClientUtils>.Instance.CreateConfigruationJsonSettings());
        }

        public ISGDeviceService Device {
            get {
                return m_device;
            }
            protected set {
                this.m_device = value;
            }
        }

        public ISGLoggingService Logger {
            get {
                return m_logger;
            }
            private set {
                this.m_logger = value;
            }
        }

        public ISGSerializationService Serializer {
            get {
                return this.m_serializer;
            }
            private set {
                this.m_serializer = value;
            }
        }

        public ISGServerService Server {
            get {
                return m_server;
            }
            private set {
                this.m_server = value;
            }
        }

        public ISGAssetService Assets {
            get {
                return m_assets;
            }
            protected set {
                this.m_assets = value;
            }
        }

        #endregion Services ===========

        #region Client Properties

        public virtual ISGPlayer Player {
            get {
                return m_player;
            }
            protected set {
                this.m_player = value;
            }
        }

        public string ProductName {
            get {
                return m_productName;
            }
            set {
                m_productName = value;
            }
        }

        public string BundleIdentifier {
            get {
                return m_bundleIdentifier;
            }
            set {
                m_bundleIdentifier = value;
            }
        }

        public string Version {
            get {
                return m_version;
            }
            set {
                m_version = value;
            }
        }

        public int ShortVersion {
            get {
                return m_shortVersion;
            }
            set {
                m_shortVersion = value;
            }
        }

        public int BuildNumber {
            get {
                return m_buildNumber;
            }
            set {
                m_buildNumber = value;
            }
        }

        public int AndroidBundleVersionCode {
            get {
                return m_androidBundleVersionCode;
            }
            set {
                m_androidBundleVersionCode = value;
            }
        }

        public string iOSTargetDevice {
            get {
                return m_iOSTargetDevice;
            }
            set {
                m_iOSTargetDevice = value;
            }
        }

        /// <summary>
        /// BuildTarget returns android whatever Platform holds.
        /// </summary>
        public SGClientBuildTarget BuildTarget {
            get {
                return SGClientBuildTarget.android;
            }
        }

        public SGEnvironment Environment {
            get {
                return m_environment;
            }
            set {
                m_environment = value;
            }
        }

        public SGClientPlatform Platform {
            get {
                return m_platform;
            }
            set {
                m_platform = value;
            }
        }

        public string Repository {
            get {
                return m_repository;
            }
            set {
                m_repository = value;
            }
        }

        public string Fork {
            get {
                return m_fork;
            }
            set {
                m_fork = value;
            }
        }

        public string Branch {
            get {
                return m_branch;
            }
            set {
                m_branch = value;
            }
        }

        /// <summary>
        /// This value is computed again on every read from Platform, ShortVersion, Fork and Branch,
        /// so it follows later changes to any of them.
        /// </summary>
        public string BranchBuildID {
            get {
                return SGSingleton<SGClientUtils>.Instance.ComputeBranchBuildID(this.Platform, this.ShortVersion, this.Fork, this.Branch);
            }
        }

        /// <summary>
        /// Setting true or false works as a reference count on screen sleep. For example, two true
        /// sets take the count to 2 and the screen never sleeps. One false set leaves 1 and sleep
        /// stays off. A second false set reaches 0 and restores the system timeout. A false set at
        /// 0 stays at 0 because of Mathf.Max.
        /// </summary>
        public bool SuspendDeviceSleepTimer {
            set {
                if (value) {
                    if (m_suspendDeviceSleepTimer == 0) {
                        Debug.Log("Disabling Screen Sleeping!");
                        Screen.sleepTimeout = SleepTimeout.NeverSleep;
                    }
                    m_suspendDeviceSleepTimer = Mathf.Max(0, m_suspendDeviceSleepTimer + 1);
                } else {
                    m_suspendDeviceSleepTimer = Mathf.Max(0, m_suspendDeviceSleepTimer - 1);
                    if (m_suspendDeviceSleepTimer == 0) {
                        Debug.Log("Enabling Screen Sleeping!");
                        Screen.sleepTimeout = SleepTimeout.SystemSetting;
                    }
                }
            }
        }

        #endregion Properties =========

        #region Disposal

        protected bool Disposed {
            get {
                return disposed;
            }
            private set {
                disposed = value;
            }
        }

        public override void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The method runs once; later calls return at once. With disposing false, only the flag is
        /// set and nothing is released.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            if (Disposed)
                return;

            if (disposing) {
                // Broadcaster receivers are removed before the services are disposed and before
                // Device and Logger are cleared.
                RemoveAll();
                ReleaseServiceProvider();

                Device = null;
                Logger = null;
            }

            // Set disposed flag
            Disposed = true;
        }

        #endregion Disposal ==========

        #region Event Broadcasting

        /// <summary>
        /// This nested singleton's Instance backs Broadcaster, so every client-facing Add,
        /// Broadcast and Remove goes to the same object.
        /// </summary>
        protected class SGClientEventBroadcaster : SGBroadcaster<SGClientEventBroadcaster> {

        }

        protected ISGBroadcaster Broadcaster {
            get {
                return SGClientEventBroadcaster.Instance;
            }
        }

        /// <summary>
        /// The default priority is UInt32.MaxValue.
        /// </summary>
        public void Add<T>(UnityAction<T> receiver, uint priority = UInt32.MaxValue) {
            Broadcaster.Add<T>(receiver, priority);
        }

        public bool Broadcast(object args) {
            return Broadcaster.Broadcast(args);
        }

        public void Cancel(object args) {
            Broadcaster.Cancel(args);
        }

        public void Remove<T>(UnityAction<T> receiver) {
            Broadcaster.Remove<T>(receiver);
        }

        public void RemoveAll<T>() {
            Broadcaster.RemoveAll<T>();
        }

        public void RemoveAll() {
            Broadcaster.RemoveAll();
        }

        #endregion Event Broadcasting =

        #region Service Provider

        /// <summary>
        /// The "$type" entry is written first and holds the concrete client type's full name. Its
        /// setter ignores the value, so loading never changes the type. SGStartClientController
        /// reads this name from the raw configuration text to find which client to create.
        /// </summary>
        [HideInInspector]
        [JsonProperty("$type", Order=Int32.MinValue)]
        private string SerializeType {
            get {
                return GetType().FullName;
            }
            set {
                // Do Nothing
            }
        }

        /// <summary>
        /// The "services" entry is filled by PopulateObject with service instances. They are
        /// initialized later by InitializeConfiguredServices.
        /// </summary>
        [HideInInspector]
        [JsonProperty("services", Order = Int32.MinValue + 1)]
        private List<ISGProvidableService> m_registeredService;

        private Dictionary<Type, ISGProvidableService> m_serviceLookup;

        /// <summary>
        /// The lookup is built lazily from RegisteredServices, keyed by each service's runtime
        /// type. The same instance listed twice is accepted. Two different instances of one type
        /// throw SGException. Setting the lookup to null forces a rebuild on the next read.
        /// </summary>
        private Dictionary<Type, ISGProvidableService> ServiceLookup {
            get {
                if (m_serviceLookup == null) {
                    m_serviceLookup = new Dictionary<Type, ISGProvidableService>();

                    foreach (var service in RegisteredServices) {
                        if (!m_serviceLookup.ContainsKey(service.GetType()))
                            m_serviceLookup.Add(service.GetType(), service);
                        else if (m_serviceLookup[service.GetType()] != service)
                            throw new SGException("Two services of the same type cannot be registerered.  Please only register one service of type '" + service.GetType() + "'.");
                    }
                }
                return m_serviceLookup;
            }
            set {
                m_serviceLookup = value;
            }
        }

        /// <summary>
        /// The list is created empty on demand, so it can still be used after
        /// ReleaseServiceProvider sets it to null.
        /// </summary>
        private List<ISGProvidableService> RegisteredServices {
            get {
                if (m_registeredService == null) {
                    m_registeredService = new List<ISGProvidableService>();
                }
                return m_registeredService;
            }
            set {
                m_registeredService = value;
            }
        }

        private GameObject m_servicesGameObject;
        private GameObject ServicesGameObject {
            get {
                return m_servicesGameObject;
            }
            set {
                this.m_servicesGameObject = value;
            }
        }

        /// <summary>
        /// Every registered service is disposed before both collections are dropped. The scene
        /// object named "Services" is then found by name and destroyed.
        /// </summary>
        private void ReleaseServiceProvider() {
            foreach (var service in RegisteredServices) {
                service.Dispose();
            }
            ServiceLookup = null;
            RegisteredServices = null;

            GameObject servicesObject = GameObject.Find("Services");
            if (servicesObject != null) {
                GameObject.Destroy(servicesObject);
                ServicesGameObject = null;
            }
        }

        private ISGService CreateService(Type t, bool initialize = true) {
            // Create service instance and cast it to the specified type (derived from ISGService)
            ISGProvidableService service;
            // MonoBehaviour service types become components on one shared "Services" GameObject.
            // Other types are built with Activator, where the true argument also allows a
            // non-public parameterless constructor.
            if (typeof(MonoBehaviour).IsAssignableFrom(t)) {

                if (ServicesGameObject == null) {
                    ServicesGameObject = new GameObject("Services");
                    ServicesGameObject.isStatic = true;
                    // Debug builds leave the object visible in the hierarchy. Other builds hide it
                    // and make it non-editable.
                    ServicesGameObject.hideFlags = Debug.isDebugBuild ? HideFlags.DontSaveInEditor : HideFlags.HideInHierarchy | HideFlags.DontSaveInEditor | HideFlags.NotEditable;
                    // DontDestroyOnLoad keeps the services GameObject, and the component services
                    // on it, alive across scene loads.
                    DontDestroyOnLoad(ServicesGameObject);
                }

                // Fetch a MonoBehaviour implementation of the service type
                service = ServicesGameObject.GetComponent(t) as ISGProvidableService;
                if (service == null) {
                    // The SGGlobals flag is set just before AddComponent and is left set
                    // afterwards.
                    SGSingleton<SGGlobals>.Instance.AllowAddMonoBehaviourService = true;
                    service = ServicesGameObject.AddComponent(t) as ISGProvidableService; 
                }
            } else {
                service = (ISGProvidableService)Activator.CreateInstance(t, true);
            }

            // Each created service gets a fresh Guid.
            service.Id = Guid.NewGuid();

            if(initialize)
                service.Initialize(this);

            // The first registration counts as one reference. Register raises the count for later
            // callers, and Unregister lowers it.
            service.ReferenceCount = 1;

            // Add service to the lookup and list
            ServiceLookup.Add(t, service);
            RegisteredServices.Add(service);

            return service;
        }

        /// <summary>
        /// Two passes are used so that every service is initialized before any service's
        /// StartService runs. A service starting up can therefore use the others.
        /// </summary>
        protected virtual void InitializeConfiguredServices() {
            foreach (var service in RegisteredServices) {
                service.Initialize(this);
            }

            foreach (var service in RegisteredServices) {
                service.StartService();
            }
        }

        /// <summary>
        /// The property yields the live list, so registering or unregistering during the loop makes
        /// the List enumerator throw.
        /// </summary>
        public IEnumerable<ISGService> Services {
            get {
                foreach (var service in RegisteredServices) {
                    yield return service;
                }
                yield break;
            }
        }

        /// <summary>
        /// An already-provided type returns the same instance with its count raised. For example,
        /// Register twice and then Unregister once leaves the service alive with count 1.
        /// </summary>
        public U Register<U>() where U : class, ISGProvidableService {
            if (Provides<U>()) {
                var service = Get<U>();
                service.ReferenceCount++;
                return (U)service;
            } else {
                return (U)CreateService(typeof(U), true);
            }
        }

        /// <summary>
        /// The check matches only the exact type the service was keyed under. A base class or
        /// interface of a registered service is not found.
        /// </summary>
        public bool Provides<U>() where U : ISGProvidableService {
            return ServiceLookup.ContainsKey(typeof(U));
        }

        /// <summary>
        /// The indexer throws KeyNotFoundException when the type is not provided, so check Provides
        /// first if it may be missing.
        /// </summary>
        public U Get<U>() where U : ISGProvidableService {
            return (U)ServiceLookup[typeof(U)];
        }

        /// <summary>
        /// Unregistering a type that is not provided does nothing. At a count of zero or below, the
        /// service is removed from both collections and then disposed.
        /// </summary>
        public void Unregister<U>() where U : ISGProvidableService {
            if (Provides<U>()) {
                ISGProvidableService service = Get<U>();
                service.ReferenceCount--;

                if (service.ReferenceCount <= 0)
                {
                    ServiceLookup.Remove(typeof(U));
                    RegisteredServices.Remove(service);

                    service.Dispose();
                }
            }
        }

        private string ServiceDebugWindowTabSelection {
            get {
                return m_serviceDebugWindowTabSelection;
            }
            set {
                m_serviceDebugWindowTabSelection = value;
            }
        }
        private string m_serviceDebugWindowTabSelection;

        private Vector2 ServiceDebugWindowTabScroll {
            get {
                return m_serviceDebugWindowTabScroll;
            }
            set {
                m_serviceDebugWindowTabScroll = value;
            }
        }
        private Vector2 m_serviceDebugWindowTabScroll;

        /// <summary>
        /// The debug GUI is drawn in IMGUI and only in debug builds. It shows one tab per
        /// registered service that implements ISGServiceDebugWindow and draws the selected
        /// service's window below the tabs. The selection is stored as the window ID string, so it
        /// follows the same service when the list changes.
        /// </summary>
        public void OnServiceDebugGUI() {
            if(!Debug.isDebugBuild)
                return;

            List<ISGServiceDebugWindow> debugWindows = new List<ISGServiceDebugWindow>();
            List<string> debugWindowIDs = new List<string>();

            foreach (var service in RegisteredServices) {
                if (service is ISGServiceDebugWindow) {
                    var debugWindow = (service as ISGServiceDebugWindow);
                    debugWindows.Add(debugWindow);
                    debugWindowIDs.Add(debugWindow.DebugWindowID);
                }
            }

            // With no debug windows nothing is drawn, which also keeps the index lookups below
            // valid.
            if (debugWindows.Count < 1) {
                return;
            }


            GUILayout.BeginVertical();
            GUILayout.BeginHorizontal();

            ServiceDebugWindowTabScroll = GUILayout.BeginScrollView(ServiceDebugWindowTabScroll, GUILayout.MinHeight(48.0f));
            int selectedIndex = debugWindowIDs.IndexOf(ServiceDebugWindowTabSelection);
            // IndexOf gives -1 when the stored ID is not in the list, for example null on the
            // first call. The selection then falls back to the first tab.
            selectedIndex = selectedIndex < 0 || selectedIndex > debugWindowIDs.Count ? 0 : selectedIndex;
            // Passing the count as xCount lays all tabs out in a single row.
            selectedIndex = GUILayout.SelectionGrid(selectedIndex, debugWindowIDs.ToArray(), debugWindowIDs.Count);
            ServiceDebugWindowTabSelection = debugWindowIDs[selectedIndex];

            var subject = debugWindows[selectedIndex];
            GUILayout.EndScrollView();
            GUILayout.EndHorizontal();

            GUILayout.BeginVertical();
            // Each window keeps its own scroll position between frames.
            subject.DebugWindowScroll = GUILayout.BeginScrollView(subject.DebugWindowScroll);
                subject.OnDebugWindow();
            GUILayout.EndScrollView();
            GUILayout.EndVertical();

            GUILayout.FlexibleSpace();
            GUILayout.EndVertical();
        }

        #endregion Service Provider ===
    }
}
