namespace Garlevik.Route
{
    /// <summary>
    /// All fields are raw route print tokens: ip1 destination, ip2 gateway.
    /// </summary>
    public struct RadioRoute
    {
        public string ip1;
        public string mask;
        public string ip2;
        public string metric;
        
        public override string ToString()
        {
            return "Destination: " + ip1 + " Mask: " + mask + " Gateway: " + ip2 + " Metric: " + metric;
        }
    }
}
