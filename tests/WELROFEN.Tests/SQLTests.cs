/*
 * Constructing SQL must fail the licence check with a plain Exception and a fixed message.
 */
using System;
using WELROFEN.Objects.SQL;
using Xunit;

namespace WELROFEN.Tests
{
	public class SQLTests
	{
		[Fact]
		public void CreatingTheObjectIsRefusedByTheLicenceCheck()
		{
			Exception e = Assert.Throws<Exception>(() => new SQL());
			Assert.Equal("The product license is not valid!", e.Message);
		}
	}
}
