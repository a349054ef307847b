/*
 * Declares two callback signatures: a circle by lat/lng center and radius, and a box by min/max
 * bounds.
 */
using System.Web.Services;
 
namespace Galvovo.WebServer
{
    public delegate void DeleCirclGeoFence(double lat,double lng, int radius);
    public delegate void DeleGeoFence(double xmin, double ymin, double xmax, double ymax);
}
