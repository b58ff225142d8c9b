/*
 * Parses each command-line argument with TargAddr.FromString and prints the argument, the
 * resulting class name, address type, hex offset, access type and text form.
 */
using System;
using Intel.DAL.Builders;

namespace Example
{
    /// <summary>
    /// Reads each argument as an address and prints what it became.
    /// </summary>
    public static class Program
    {
        public static void Main(String[] args)
        {
            foreach (String strArg in args)
            {
                try
                {
                    TargAddr addr = TargAddr.FromString(strArg);
                    Console.WriteLine("{0}: {1} {2} offset 0x{3:X} {4} {5}", strArg, addr.GetType().Name,
                        addr.AddressType, addr.Offset, addr.AccessType, addr);
                }
                catch (Exception ex)
                {
                    // The catch sits inside the loop, so a bad argument prints its exception type
                    // and message and the remaining arguments are still parsed.
                    Console.WriteLine("{0}: {1}: {2}", strArg, ex.GetType().Name, ex.Message);
                }
            }
        }
    }
}
