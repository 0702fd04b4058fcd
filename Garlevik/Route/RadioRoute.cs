namespace Garlevik.Route
{
    /// <summary>
    /// All fields are raw route print tokens.
    /// </summary>
    public struct RadioRoute
    {
        public string destination;
        public string mask;
        public string gateway;
        public string metric;
        
        public override string ToString()
        {
            return "Destination: " + destination + " Mask: " + mask + " Gateway: " + gateway + " Metric: " + metric;
        }
    }
}
