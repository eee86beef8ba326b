/*
 * Reads ConnectionProperties through TypeDescriptor, the way a property grid does, to check its
 * categories and display names. It also checks that the DefaultValue attributes drive
 * ShouldSerializeValue and ResetValue, and that Clone gives a copy that later changes to the
 * original do not reach.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Xunit;

namespace SpeedyReport.Tests
{
	public class ConnectionPropertiesTests
	{
		[Fact]
		public void PropertyGridReadsCategoriesAndDisplayNames()
		{
			PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(typeof(ConnectionProperties));

			Assert.Equal("Advanced", properties["LocaleIdentifier"].Category);
			Assert.Equal("Locale Identifier", properties["LocaleIdentifier"].DisplayName);
			Assert.Equal("Tag with column collation when possible", properties["TagWithColumnCollationWhenPossible"].DisplayName);
			Assert.Equal("Pooling", properties["OLEDBService"].Category);
			// An ordinal sort of the distinct category names makes the expected order fixed,
			// whatever order the properties come back in.
			Assert.Equal(new[] { "Advanced", "Initialization", "Pooling", "SQLOLEDB", "Security", "Source" },
				properties.Cast<PropertyDescriptor>().Select(property => property.Category).Distinct().OrderBy(name => name, StringComparer.Ordinal));
		}

		[Fact]
		public void FreshObjectShowsNoChangeAndResetBringsAChangeBack()
		{
			ConnectionProperties connection = new ConnectionProperties();
			PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(connection);
			PropertyDescriptor[] withDefault = properties.Cast<PropertyDescriptor>()
				.Where(property => property.Attributes.OfType<DefaultValueAttribute>().Any()).ToArray();

			// Five properties carry a DefaultValue, and a new object must report no change for any
			// of them.
			Assert.Equal(5, withDefault.Length);
			Assert.All(withDefault, property => Assert.False(property.ShouldSerializeValue(connection), property.Name));

			connection.PacketSize = 8192;
			Assert.True(properties["PacketSize"].ShouldSerializeValue(connection));
			// ResetValue puts PacketSize back to its DefaultValue, so 8192 becomes 4096.
			properties["PacketSize"].ResetValue(connection);
			Assert.Equal(4096, connection.PacketSize);
		}

		[Fact]
		public void CloneIsLeftAloneByALaterChangeToTheOriginal()
		{
			ConnectionProperties original = new ConnectionProperties { DataSource = "server1", PacketSize = 8192 };
			original.OLEDBService = ConnectionProperties.EOLEDBService.ClientCursor;

			// After the copy is made, the original's string, number and enum values are all
			// changed, and the copy must keep the earlier ones.
			ConnectionProperties copy = (ConnectionProperties)original.Clone();
			original.DataSource = "server2";
			original.PacketSize = 512;
			original.OLEDBService = ConnectionProperties.EOLEDBService.DisableAll;

			Assert.Equal("server1", copy.DataSource);
			Assert.Equal(8192, copy.PacketSize);
			Assert.Equal(ConnectionProperties.EOLEDBService.ClientCursor, copy.OLEDBService);
		}
	}
}
