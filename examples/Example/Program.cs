/*
 * Turns two Boom records into Listitem entries keyed by title with the link as value, prints each
 * entry and the second one's Value, then prints the update check and, given an argument, what
 * Myupdate.myGet returns for it.
 */
using System;
using System.Collections.Generic;
using cysafen.lib;

namespace Example
{
    class Program
    {
        static void Main(string[] args)
        {
            List<Boom> booms = new List<Boom>();
            booms.Add(new Boom { title = "满100减20", quan_link = "https://coupon.example/q/1" });
            booms.Add(new Boom { title = "满50减5", quan_link = "https://coupon.example/q/2" });

            //列表显示Key, 选中项取Value
            List<Listitem> list = new List<Listitem>();
            foreach (Boom boom in booms)
            {
                list.Add(new Listitem(boom.title, boom.quan_link));
            }
            foreach (Listitem item in list)
            {
                Console.WriteLine(item);
            }
            // Index 1 relies on exactly two entries being added above.
            Listitem selected = list[1];
            Console.WriteLine(selected.Value);

            Console.WriteLine(Myupdate.Checkupdate());
            if (args.Length > 0)
            {
                Console.WriteLine(Myupdate.myGet(args[0]));
            }
        }
    }
}
