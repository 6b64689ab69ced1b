using System;
using System.IO;

namespace ZalbeTo
{
    class Test
    {
        // ZalbeTo.exe <type> <rulesFile> <rootPath>
        // type: 0 Word, 1 Excel, 2 Ppt; rulesFile holds the rules JSON; rootPath 一定要以 / 结束
        static void Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.WriteLine("usage: ZalbeTo.exe <type> <rulesFile> <rootPath>");
                return;
            }
            var worker = new Worker();
            int type = int.Parse(args[0]);
            string rules = File.ReadAllText(args[1]);
            string rootPath = args[2];

            Console.WriteLine(worker.DoWork(type, rules, rootPath));
        }
    }
}
