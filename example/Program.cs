/*
 * Runs both DownImage routines on the first two command-line arguments and prints each labelled
 * result.
 */
using System;

namespace WindowsFormsApplication1
{
    class Program
    {
        static void Main(String[] args)
        {
            Console.WriteLine("loadImg " + DownImage.loadImg(args[0], args[1]));
            Console.WriteLine("downimage " + DownImage.downimage(args[0], args[1]));
        }
    }
}
