/*
 * Simple records for name and zip-code data, each parsed from one resource line of '|'-separated
 * fields. Repository builds its lists by calling FromResource on each line.
 */
using ValraLin.NetCore.Internal;
using System;

namespace ValraLin.NetCore.InternalModels
{
    internal class FirstName
    {
        public string Name { get; set; } = string.Empty;
        public string Gender { get; set; } = string.Empty;
        internal static FirstName FromResource(string record)
        {
            // Fields are the gender and then the name; extra fields beyond the second are ignored.
            var parts = record.Split('|');
            // An empty line or a line with no '|' splits into one part and throws
            // EvaluateException.
            if (parts.Length <= 1) throw new System.Data.EvaluateException("Cannot resolve FirstName");

            return new FirstName() { Gender = parts[0], Name = parts[1] };
        }
    }

    internal class LastName
    {
        public string Infix { get; set; } = string.Empty;
        public string Name { get; set; } = string.Empty;
        public static LastName FromResource(string record)
        {
            var parts = record.Split('|');
            if (parts.Length <= 1) throw new System.Data.EvaluateException("Cannot resolve LastName");

            // The infix comes first and may be empty, as in "|Jansen".
            return new LastName() { Infix = parts[0], Name = parts[1] };
        }
    }

    internal class ZipCode
    {
        public string Number { get; set; } = string.Empty;
        public string City { get; set; } = string.Empty;
        public static ZipCode FromResource(string record)
        {
            var parts = record.Split('|');
            if (parts.Length <= 1) throw new System.Data.EvaluateException("Cannot resolve ZipCode");

            // The first field is kept as text, so leading zeros in the zip number are preserved.
            return new ZipCode() { Number = parts[0], City = parts[1] };
        }
    }
}
