using System;
using System.Collections.Generic;
using System.Linq;
using Pritatro;
using Garlevik;
using System.Timers;

namespace Garlevik.Route
{
    /// <summary> Utility class for managing the WINDOWS routing table</summary>
    public class Route
    {
        /// <summary> Cache time in seconds </summary>
        private const int CACHE_TIME = 5;

        /// <summary> IP right after the mask in the route table (if we only had the route, we wouldn't know where it is!</summary>
        public const string IP_ZERO = "0.0.0.0";

        private List<string> _routeCache = new List<string>();

        private Timer _timer;

        private Route()
        {
            _timer = new Timer(CACHE_TIME * 1000);
            _timer.Elapsed+=new ElapsedEventHandler(_timer_Elapsed);
        }

        /// <summary>
        /// Created on first access, so every caller shares one cache and timer.
        /// </summary>
        private static Route _instance;

        public static Route Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new Route();
                }
                return _instance;
            }
        }

        /// <summary> Should the utility use a cache? If not, we'll be fetching information with each request</summary>
        public bool UseCache 
        {
            get {
                // The cache lives only while the timer runs; disabling it makes every RoutePrint
                // refetch.
                return _timer.Enabled;
            }
            set
            {
                _timer.Enabled = value;
            }
        }

        /// <summary> Adds a route to the system </summary>
        /// <param name="radioRoute"> the route to add</param>
        /// <param name="persistent"> is it persistent? </param>
        /// <returns> status code of the call </returns>
        public int AddRouteToSystem(RadioRoute radioRoute, bool persistent)
        {
            int ret = AddRoute(radioRoute.destination, radioRoute.mask, radioRoute.gateway, radioRoute.metric, persistent);
            // Any nonzero status throws, so a returned value is always 0.
            if (ret!=0) throw new RouteNoAddedException();
            return ret;
        }

        /// <summary> Removes a route from the system</summary>
        /// <param name="ip"> the IP for the route</param>
        /// <param name="mask"> mask for the route</param>
        /// <returns> returns a status code </returns>
        public int RemoveRouteFromSystem(string ip, string mask)
        {
            // Non-persistent delete; a failing status is returned, never thrown.
            return this.DeleteRoute(ip, mask, false);
        }

        /// <summary>
        /// Returns true if there is _ANY_ route defined for the radios. This means, if some data is sent to a destination belonging to the radio, that data is 
        /// Routed by the radio. Worth mentioning, we're not checking the direction here!
        /// </summary>
        public bool IsThereAnyRouteForRadios(IList<RadioInfo> radios)
        {
            return LocalRadiosWithRoutes(radios).Count > 0;
        }

        /// <summary> returns the radios we already have a route to, setting the RouteAdded appropriately </summary>
        public List<RadioInfo> LocalRadiosWithRoutes(IList<RadioInfo> radios)
        {
            List<RadioInfo> ret = new List<RadioInfo>();
            foreach (RadioInfo r in radios)
            {
                // Each radio runs RoutePrint separately, so with the cache off this spawns one
                // route print per radio.
                if (RouteAddedForRadio(r))
                {
                    r.RouteAdded = true;
                    ret.Add(r);
                }
                else
                {
                    r.RouteAdded = false;
                }
            }
            return ret;
        }

        public bool RouteAddedForRadio(RadioInfo r)
        {
            bool ret = false;
            // A radio with ID 0 or no local address counts as routeless without reading the table.
            if (r.ID != 0 && r.LocalIPAddress != null)
            {
                ret = this.ParseRoute(r.LocalIPAddress.ToString(), this.RoutePrint());
            }            
            return ret;
        }

        #region Routes
        /// <summary> Returns the routes towards the local radio other end (remote radio) route</summary>
        public List<RadioRoute> GetRoutes(RadioInfo r)
        {
            List<RadioRoute> ret = new List<RadioRoute>();

            if (r.LocalIPAddress != null)
            {
                ret = GetRoutes(r.LocalIPAddress.ToString(), this.RoutePrint());
            }
            return ret;
        }

        /// <summary>
        /// returns the list of all radio routes in the raw routing table 
        /// WARNING - this assumes iptable output has the fixed number of chars per line, so it should have 7 elements, and this doesn't necesarily be so (e.g. non-supported locale)
        /// </summary>
        public List<RadioRoute> GetRoutes(string gateway, String[] routes)
        {
            List<RadioRoute> ret = new List<RadioRoute>();
            for (int i = 0; i < routes.Length; i++) 
            {
                if (gateway.Equals(routes[i]) && i >= 2 &&
                    routes[i - 1].ValidIP() && routes[i - 2].ValidIP() &&
                    !routes[i - 1].Equals(Route.IP_ZERO) && !routes[i - 2].Equals(Route.IP_ZERO))
                {
                    // If there are repeated routes, only add and print the first one
                    bool repeated=false;
                    for (int j = 0; j < ret.Count; j++) 
                    {
                        // The flag means the destination and mask are already collected, so only
                        // their first row is kept.
                        if (ret[j].destination.Equals(routes[i-2]) && ret[j].mask.Equals(routes[i-1]) )
                        {
                            repeated=true;
                            break;
                        }
                    }
                    if (!repeated)
                    {
                        RadioRoute r = new RadioRoute();
                        r.destination = routes[i - 2];
                        r.mask = routes[i - 1];
                        r.gateway = routes[i];
                        // Tokens are split on spaces only, so a line-ending token still carries
                        // the newline; i+1 is skipped and i+2 read as metric.
                        r.metric = routes[i + 2].Replace(System.Environment.NewLine, string.Empty);
                        ret.Add(r);
                    }
                }
            }
            return ret;
        }

        /// <summary> returns the mask for the route defined for me (this radio routes through). If multiple routes exist, we look for the first one, if none, we return -1 </summary>
        /// <param name="r"></param>
        /// <returns></returns>
        public int GetMaskForRadio(RadioInfo r)
        {
            int ret = -1;
            String[] routes = this.RoutePrint();
            for (int i = 0; i < routes.Length; i++)
            {
                // Unlike GetRoutes this does not deduplicate; the first matching row wins.
                if ((r.LocalIPAddress != null ? r.LocalIPAddress.ToString() : string.Empty).Equals(routes[i]) && i >= 2 &&
                    routes[i - 1].ValidIP() && routes[i - 2].ValidIP() &&
                    !routes[i - 1].Equals(Route.IP_ZERO) && !routes[i - 2].Equals(Route.IP_ZERO))
                {
                    ret = routes[i - 1].IPInNumber();
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// replaces the routes through the radio, putting the given network ID as the first part of each destination
        /// </summary>
        public int UpdateRoutes(Garlevik.RadioInfo ri, int netID, int grpNetID)
        {
            // The old routes must be read before deleting them, because afterwards the table no
            // longer lists them.
            List<RadioRoute> routes = GetRoutes(ri);
            // first, delete the old routes      
            RadioRoute newRoute;
            String ip;
            int dotPosition;
            int retVal =-1;

            this.DeleteRoutes(routes);
            foreach (RadioRoute route in routes)
            {
                newRoute = new RadioRoute();
                ip = route.destination;
                dotPosition = ip.IndexOf(".");
                ip = ip.Substring(dotPosition, ip.Length - dotPosition);
                newRoute.destination = ""+netID+ip;
                newRoute.mask = route.mask;
                newRoute.gateway = route.gateway;
                newRoute.metric = route.metric;
                // A failing add throws here, leaving the remaining old routes deleted and not
                // re-added.
                retVal = this.AddRouteToSystem(newRoute, false);
            }
            // Stays -1 when the radio had no routes.
            return retVal;
        }

        /// <summary>Removes a list of routes in the routing table</summary>        
        public void DeleteRoutes(List<RadioRoute> routes)
        {
            foreach (RadioRoute route in routes)
            {
                this.DeleteRoute(route.destination, route.mask, false);
            }
        }

        /// <summary> This method reads the routing table to figure out if the route is there </summary>
        public bool IsThereRouteForRadio(RadioRoute route)
        {
            bool ret = false;

            // The route's gateway selects the rows; the metric is not compared.
            List<RadioRoute> retRoutes = GetRoutes(route.gateway, RoutePrint());

            foreach (RadioRoute r in retRoutes)
            {
                if (r.destination == route.destination && r.gateway == route.gateway && r.mask == route.mask)
                {
                    ret = true;
                    break;
                }
            }
            return ret;
        }
        #endregion

        #region Route Commands Calls and euqivalent methods
        /// <summary> Utility method for issuing a route add</summary>
        public int AddRoute(string destination, string mask, String gateway, bool persistent)
        {
            // Metric defaults to "1".
            return this.AddRoute(destination, mask, gateway, "1", persistent);
        }

        /// <summary> Adds a route to the windows routing table</summary>
        /// <param name="destination"> ip to route</param>
        /// <param name="mask"> Mask of the destination</param>
        /// <param name="gateway"> Gateway</param>
        /// <param name="metric"> metric</param>
        /// <param name="persistent"> is it persistent?</param>
        /// <returns> status code of the call</returns>
        public int AddRoute(string destination, string mask, String gateway, string metric, bool persistent)
        {
            return RouteCommand(true, persistent, destination, mask, gateway, metric);
        }

        /// <summary> Utility method for issuing a route delete</summary>
        public int DeleteRoute(String destination, String mask, bool persistent)
        {
            return RouteCommand(false, persistent, destination, mask, string.Empty, string.Empty);
        }

        /// <summary>
        /// runs the route print command in the command line 
        /// </summary>
        /// <returns> routes </returns>
        public String[] RoutePrint()
        {
            // Refetches when the cache is off or the timer has just emptied it; otherwise the list
            // can be up to CACHE_TIME seconds old.
            // Locked, as the timer empties the list on another thread.
            lock (_routeCache)
            {
                if ((_routeCache.Count == 0 || !_timer.Enabled))
                {
                    char[] arr = new char[1];
                    // Splits on the space character only; line breaks stay inside tokens.
                    arr[0] = ' ';
                    string routePrint = RoutePrintFull();
                    _routeCache.Clear();
                    _routeCache.AddRange(routePrint.Split(arr, StringSplitOptions.RemoveEmptyEntries));                
                }
                return _routeCache.ToArray();
            }
        }

        /// <summary>
        /// runs the route print command without further processing in the command line
        /// </summary>
        /// <returns> routesin their raw way </returns>
        private string RoutePrintFull()
        {
            string resultStr = string.Empty;
            Pritatro.Util.ExecuteCommand("route", "print", out resultStr);
            return resultStr;
        }

        /// <summary>
        /// does the actual call to the system
        /// </summary>
        /// <param name="add"></param>
        /// <param name="persistent"></param>
        /// <param name="destination"></param>
        /// <param name="mask"></param>
        /// <param name="gateway"></param>
        /// <param name="metric"></param>
        /// <returns></returns>
        private static int RouteCommand(bool add, bool persistent, string destination, string mask, string gateway, string metric)
        {
            string resultStr = string.Empty;
            // Spaces are stripped so each part stays one argument; destination, mask and gateway must not be
            // null.
            destination = destination.Replace(" ", string.Empty);
            mask = mask.Replace(" ", string.Empty);
            gateway = gateway.Replace(" ", string.Empty);
            // Deletes pass an empty metric, so they also get "metric 1" appended.
            metric = !string.IsNullOrEmpty(metric) ? metric.Replace(" ", string.Empty) : "1";
            string cmd = (persistent ? "-p " : string.Empty) + (add ? "add" : "delete") + " " + destination + " mask " + mask + " " + gateway + " metric " + metric;
            return Pritatro.Util.ExecuteCommand("route", cmd, out resultStr);
        }

        /// <summary> tries to find a route whose gateway is the one assigned to the current del radio</summary>
        private bool ParseRoute(String gateway, String[] routes)
        {
            // True for any route through the gateway.
            return GetRoutes(gateway, routes).Count > 0;
        }

        #region cache management
        /// <summary>
        /// Runs every CACHE_TIME seconds while enabled; emptying the list forces the next
        /// RoutePrint to refetch.
        /// </summary>
        void _timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            lock (_routeCache)
            {
                _routeCache.Clear();
            }
        }
        #endregion
        #endregion
    }
}
