/*
 * Checks that a Listitem's ToString yields its key, which list controls display, and that Value
 * returns the second constructor argument.
 */
using System.Collections.Generic;
using Xunit;

namespace cysafen.lib.Tests
{
    public class ListitemTests
    {
        [Fact]
        public void ListShowsKeyAndSelectedEntryHandsBackValue()
        {
            List<Listitem> list = new List<Listitem>();
            list.Add(new Listitem("满100减20", "https://coupon.example/q/1"));
            list.Add(new Listitem("满50减5", "https://coupon.example/q/2"));

            // A ListBox or ComboBox shows an entry by its ToString.
            Assert.Equal(new[] { "满100减20", "满50减5" }, list.ConvertAll(item => item.ToString()));
            // Reading index 1 rather than 0 shows each Value stays paired with its own key.
            Assert.Equal("https://coupon.example/q/2", list[1].Value);
        }
    }
}
