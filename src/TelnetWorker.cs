// Stand-in: DX spotting over telnet is not part of this program. Spotting is always off, and no telnet client is written.
namespace ZalleDor
{
    class TelnetWorker
    {
        public bool TelnetEnabled()
        {
            return false;
        }
    }
}
