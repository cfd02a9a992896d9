/*
 * A StringWriter whose Encoding property reports UTF-8 instead of the base class's UTF-16, so a
 * serializer that writes an XML declaration from the writer's encoding declares UTF-8. The
 * buffered text itself is still an ordinary .NET string.
 */
using System;
using System.Text;

namespace SelroTro.PriroDor
{
    public class StringWriterUtf8 : System.IO.StringWriter
    {
        public StringWriterUtf8()
        {
        }

        public StringWriterUtf8(IFormatProvider formatProvider) : base(formatProvider)
        {
        }

        public StringWriterUtf8(StringBuilder sb) : base(sb)
        {
        }

        public StringWriterUtf8(StringBuilder sb, IFormatProvider formatProvider) : base(sb, formatProvider)
        {
        }

        public override Encoding Encoding
        {
            get
            {
                return Encoding.UTF8;
            }
        }
    }
}
