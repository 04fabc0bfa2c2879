/*
 * Checks that TypeAssertionException.Create builds "Expected X, got Y" from the short type names,
 * keeps an optional inner exception and rejects a null type with that parameter's name. Also
 * checks that AutoSerializerException keeps its message, its cause and the cause's stack trace.
 */
using System;
using Com.SellaTo.Utils.AutoSerializer;
using Xunit;

namespace Com.SellaTo.Utils.Tests
{
	public class ExceptionTests
	{
		[Fact]
		public void CreateNamesBothTypesAndKeepsTheCause()
		{
			var plain = TypeAssertionException.Create(typeof(int), typeof(string));
			Assert.Equal("Expected Int32, got String", plain.Message);
			Assert.Null(plain.InnerException);

			var inner = new InvalidCastException();
			var wrapped = TypeAssertionException.Create(typeof(int), typeof(string), inner);
			Assert.Equal("Expected Int32, got String", wrapped.Message);
			Assert.Same(inner, wrapped.InnerException);
		}

		[Fact]
		public void CreateRefusesNullTypes()
		{
			Assert.Equal("expected", Assert.Throws<ArgumentNullException>(() => TypeAssertionException.Create(null, typeof(string))).ParamName);
			Assert.Equal("received", Assert.Throws<ArgumentNullException>(() => TypeAssertionException.Create(typeof(int), null)).ParamName);
		}

		[Fact]
		public void AutoSerializerExceptionKeepsMessageCauseAndItsStackTrace()
		{
			Exception inner = null;
			try
			{
				// The exception is thrown rather than only constructed, because StackTrace is
				// filled in only when an exception is thrown, and the assertion below needs a
				// frame naming ThrowFormat.
				ThrowFormat();
			}
			catch (FormatException e)
			{
				inner = e;
			}
			var wrapped = new AutoSerializerException("cannot read", inner);
			Assert.Equal("cannot read", wrapped.Message);
			Assert.Same(inner, wrapped.InnerException);
			Assert.Contains(nameof(ThrowFormat), wrapped.InnerException.StackTrace);
		}

		private static void ThrowFormat()
		{
			throw new FormatException("bad text");
		}
	}
}
