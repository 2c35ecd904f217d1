/*
 * Kinds of URL input: a plain URL, HTTP or FTP URLs, and their ports.
 */
namespace EvvaRio.Data
{
   public enum eTypeURL_Control
   {
      URL, HTTP_URL, FTP_URL, HTTP_PORT, FTP_PORT
   }
}
