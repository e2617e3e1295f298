/*
 * Reads the bootstrapper manifest XML next to the running assembly and turns its package and
 * feature entries into PackageItem and FeatureItem objects. Both public methods reload the file
 * through ApplicationData, then map each matching child element with a parse helper.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml.Linq;
using Dorlevel.Common.Setup.Contracts;

namespace Dorlevel.Common.Setup.Burn {
	internal sealed class BootstrapperApplicationData {
		private static readonly XNamespace ManifestNamespace = "http://schemas.microsoft.com/wix/2010/BootstrapperApplicationData";

		/// <summary>
		/// Reads and parses the file again on every access. It returns null if the root element is
		/// not BootstrapperApplicationData in ManifestNamespace, and callers then fail on Elements.
		/// </summary>
		private static XElement ApplicationData {
			get {

				var currentDirectory = Path.GetDirectoryName( Assembly.GetExecutingAssembly().Location );
				var f = Path.Combine( currentDirectory, "BootstrapperApplicationData.xml" );

				using ( var reader = new StreamReader( f ) ) {
					var xmlContent = reader.ReadToEnd();
					var document = XDocument.Parse( xmlContent );
					return document.Element( ManifestNamespace + "BootstrapperApplicationData" );
				}

			}
		}

		/// <summary>
		/// This is a lazy iterator, so the file is opened only when enumeration starts, and again
		/// on each new enumeration.
		/// </summary>
		public static IEnumerable<PackageItem> GetPackages() {
			var root = ApplicationData;
			var packagesSection = root.Elements( ManifestNamespace + "WixPackageProperties" );
			foreach( var packageElement in packagesSection ) {
				yield return ParsePackage( packageElement );
			}
		}
		public static IEnumerable<FeatureItem> GetFeatures() {
			var root = ApplicationData;
			var featuresSection = root.Elements( ManifestNamespace + "WixPackageFeatureInfo" );
			foreach( var featureElement in featuresSection ) {
				yield return ParseFeature( featureElement );
			}
		}


		/// <summary>
		/// A missing Package or DisplayName attribute throws NullReferenceException.
		/// </summary>
		private static PackageItem ParsePackage( XElement packageElement ) {
			return new PackageItem {
				Id = packageElement.Attribute( "Package" ).Value,
				DisplayName = packageElement.Attribute( "DisplayName" ).Value,
			};
		}

		/// <summary>
		/// Every attribute read here except Parent is dereferenced directly, so a feature element missing
		/// any of them throws NullReferenceException; a missing Parent yields a null ParentId.
		/// </summary>
		private static FeatureItem ParseFeature( XElement featureElement ) {
			// Size throws FormatException for non-numeric text and OverflowException beyond the
			// Int32 range.
			return new FeatureItem {
				Id = featureElement.Attribute( "Feature" ).Value,
				PackageId = featureElement.Attribute( "Package" ).Value,
				ParentId = (string)featureElement.Attribute( "Parent" ),
				DisplayName = featureElement.Attribute( "Title" ).Value,
				Description = featureElement.Attribute( "Description" ).Value,
				Size = System.Convert.ToInt32( featureElement.Attribute( "Size" ).Value )
			};
		}
	}
}
