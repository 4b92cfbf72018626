/*
 * Opens a database from the first argument, executes each middle argument in order, then prints
 * the final argument's query rows, pipe-separated.
 */
using System;
using System.Collections;

namespace BRIVATIX
{
    internal class Program
    {
        static void Main(string[] args)
        {
            dbOper db = new dbOper(args[0]);
            // With only one argument this loop is skipped, and the connection string is also run
            // as the query.
            for (int argIdx = 1; argIdx < args.Length - 1; ++argIdx)
            {
                db.exec(args[argIdx]);
            }
            ArrayList rstList = db.select(args[args.Length - 1]);
            foreach (ArrayList aLine in rstList)
            {
                Console.WriteLine(string.Join("|", aLine.ToArray()));
            }
            db.close();
        }
    }
}
