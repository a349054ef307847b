/*
 * Declares two callback signatures: one takes a text string, one a bool status.
 */
using System.Web.Services;
 
namespace Galvovo.SerialPort
{
    public delegate void DeleAddInfoToText(string info);
    public delegate void DelePortStatusChanged(bool portstatus);
}
