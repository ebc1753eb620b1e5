// Stands in for Xam.Plugins.Messaging: the phone dialer records and prints each number dialled.
using System;
using System.Collections.Generic;

namespace Plugin.Messaging
{
    public class CrossMessaging
    {
        public static CrossMessaging Current { get; } = new CrossMessaging();

        public PhoneDialer PhoneDialer { get; } = new PhoneDialer();
    }

    public class PhoneDialer
    {
        public List<string> NumbersDialled { get; } = new List<string>();

        public bool CanMakePhoneCall => true;

        public void MakePhoneCall(string number, string name = null)
        {
            NumbersDialled.Add(number);
            Console.WriteLine("Phone call: " + number);
        }
    }
}
