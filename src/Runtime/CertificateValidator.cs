/*
 * Validates a certificate against a fixed chain shape. VerifyCertificate builds an X509Chain from
 * the certificate plus caller-supplied extra certificates. It then checks that key identifiers
 * link each certificate to the one it issued, that a production certificate and a license
 * certificate are among the extras, and that the root, production, license and leaf elements carry
 * the expected names and chain statuses. Each issuer must also match the next element's subject.
 * Key identifiers come from extensions when present, otherwise from byte offsets just past the
 * public key in the raw DER; DistinguishedNameParser supplies every name comparison.
 */
namespace com.teldevel.cps.Runtime
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Linq;
	using System.Security;
	using System.Security.Cryptography.X509Certificates;

	internal class CertificateValidator
	{
		/// <summary>
		/// Returns the extension's raw bytes from the fifth byte onward as lowercase hex without
		/// dashes; Take clamps to what remains, so Length - 3 means the rest. Example: RawData
		/// {a,b,c,d,0x1A,0x2B} gives "1a2b". When no extension has that OID it returns empty, which
		/// GetAuthorityKeyIdentifier treats as the signal to fall back to raw parsing.
		/// </summary>
		private static string GetAuthorityKeyIdentifierFromExtension(X509Certificate2 certificate)
		{
			foreach (X509Extension extension in certificate.Extensions)
			{
				if (extension.Oid.Value == "2.5.29.35")
				{

					return BitConverter.ToString(
						extension.RawData.Skip(4)
							.Take(extension.RawData.Length - 3)
							.ToArray())
						.Replace(oldValue: "-", newValue: "")
						.ToLower();
				}
			}
			return string.Empty;
		}

		/// <summary>
		/// Finds the license element by exact subject name. Its statuses must include every allowed
		/// flag, with InvalidExtension added on Windows. Its organization must parse as an unsigned
		/// integer equal to the fixed value, and its common name must be "LPK".
		/// </summary>
		private static bool IsLicenseCertificateValid(X509Chain chain, string subjectName)
		{
			X509ChainElement element = chain.ChainElements.FindChainElementBySubject(subjectName);
			if (element == null)
			{
				return false;
			}
			var allowedStatuses = new System.Collections.Generic.List<X509ChainStatusFlags>
			{
				X509ChainStatusFlags.InvalidBasicConstraints,
				X509ChainStatusFlags.HasNotSupportedCriticalExtension
			};
			if (PlatformInfo.IsWindows())
			{
				allowedStatuses.Add(X509ChainStatusFlags.InvalidExtension);
			}

			if (!MatchesAllStatuses(element.ChainElementStatus, allowedStatuses))
			{
				return false;
			}
			// A non-numeric or missing organization makes TryParse return false and leaves
			// organizationId at 0, so isValid stays false.
			bool isValid = uint.TryParse(
				DistinguishedNameParser.GetOrganization(element.Certificate.SubjectName.Name),
				out var organizationId);
			isValid &= organizationId == 6001348;

			return DistinguishedNameParser.GetCommonName(element.Certificate.SubjectName.Name) == "LPK" & isValid;
		}

		/// <summary>
		/// Returns the first start index of pattern in source, or -1. Position 0 is tested
		/// separately because FirstOrDefault returns 0 when no later start matches, so a 0 from the
		/// range search means not found. Example: source {1,2,3,4} and pattern {3,4} fail at 0; the
		/// range yields 1, 2, 3, and start 2 matches.
		/// </summary>
		private static int IndexOfSubsequence<T>(IEnumerable<T> source, IEnumerable<T> pattern)
		{
			int sourceLength = source.Count(_ => true);
			int patternLength = pattern.Count(_ => true);
			if (patternLength > sourceLength)
			{
				return -1;
			}
			if (source.Take(patternLength).SequenceEqual(pattern))
			{
				return 0;
			}
			int index = Enumerable.Range(1, sourceLength - patternLength + 1).FirstOrDefault(
				start => source.Skip(start).Take(patternLength).SequenceEqual(pattern));
			if (index == 0)
			{
				return -1;
			}
			return index;
		}

		/// <summary>
		/// Locates the root element by the subject name of CertificateHolder's root certificate.
		/// Its statuses must include UntrustedRoot, which X509Chain reports for a root outside the
		/// system trust store, and its common name and organization must equal the fixed values.
		/// </summary>
		private static bool IsRootCertificateValid(X509Chain chain)
		{
			X509ChainElement rootElement = chain.ChainElements.FindChainElementBySubject(CertificateHolder.GetRootCertificate().SubjectName.Name);
			if (rootElement == null)
			{
				return false;
			}
			if (!MatchesAllStatuses(rootElement.ChainElementStatus, new[] { X509ChainStatusFlags.UntrustedRoot }))
			{
				return false;
			}

			return DistinguishedNameParser.GetCommonName(rootElement.Certificate.SubjectName.Name) == "Root" &&
				DistinguishedNameParser.GetOrganization(rootElement.Certificate.SubjectName.Name) == "TELDEVEL-SYSTEMS";
		}

		/// <summary>
		/// Walks every element except the last, returning false at once if either key identifier is
		/// missing. From the second element on, the current subject key identifier must equal the
		/// authority key identifier read from the element before it, the certificate it issued. A
		/// one-element chain skips the loop and counts as linked.
		/// </summary>
		private static bool AreKeyIdentifiersLinked(X509Chain chain)
		{
			string authorityKeyId = string.Empty;
			string subjectKeyId = string.Empty;
			string previousAuthorityKeyId = string.Empty;

			bool isLinked = true;

			for (int index = 0; index < chain.ChainElements.Count - 1; index++)
			{
				X509Certificate2 certificate = chain.ChainElements[index].Certificate;
				previousAuthorityKeyId = authorityKeyId;
				authorityKeyId = GetAuthorityKeyIdentifier(certificate);
				subjectKeyId = GetSubjectKeyIdentifier(certificate);
				if (authorityKeyId == string.Empty || subjectKeyId == string.Empty)
				{
					return false;
				}

				// && binds tighter than ||. At index 0 previousAuthorityKeyId is still empty, so
				// the first element only needs both identifiers present.
				isLinked &= previousAuthorityKeyId == subjectKeyId || index == 0 && previousAuthorityKeyId == string.Empty;
			}
			return isLinked;
		}

		/// <summary>
		/// Prefers the extension value; an empty result falls back to reading the raw certificate
		/// bytes.
		/// </summary>
		private static string GetAuthorityKeyIdentifier(X509Certificate2 certificate)
		{
			string keyId = GetAuthorityKeyIdentifierFromExtension(certificate);
			if (keyId != string.Empty)
			{
				return keyId;
			}
			return ReadAuthorityKeyIdentifierFromRawData(certificate);
		}

		/// <summary>
		/// Reads the identifier straight from the DER bytes just past the public key. The byte
		/// there must be 129 and the next byte is a length; content starts one byte later, with the
		/// length reduced by one. Example: 129, 5, x, 0xAB, 0xCD, 0xEF, 0x01 gives "abcdef01". Any
		/// other marker byte yields empty.
		/// </summary>
		private static string ReadAuthorityKeyIdentifierFromRawData(X509Certificate2 certificate)
		{
			byte[] rawData = certificate.RawData;
			int offset = GetPublicKeyEndOffset(rawData);
			if (rawData[offset] != 129)
			{
				return string.Empty;
			}
			int position = offset + 1;
			byte length = rawData[position];
			position += 2;
			length--;

			return BitConverter.ToString(
				rawData.Skip(position)
					.Take(length)
					.ToArray())
				.Replace(oldValue: "-", newValue: "")
				.ToLower();
		}

		/// <summary>
		/// Compares only the common name and organization of each element's issuer with those of
		/// the next element's subject. Every pair is evaluated, with no early exit.
		/// </summary>
		private static bool AreIssuersConsistent(X509Chain chain)
		{
			bool isConsistent = true;
			for (int index = 0; index < chain.ChainElements.Count - 1; index++)
			{
				_ = chain.ChainElements[index].Certificate.SubjectName.Name;
				string issuerName = chain.ChainElements[index].Certificate.IssuerName.Name;
				string nextSubjectName = chain.ChainElements[index + 1].Certificate.SubjectName.Name;
				isConsistent &= DistinguishedNameParser.GetCommonName(issuerName) == DistinguishedNameParser.GetCommonName(nextSubjectName) &&
					DistinguishedNameParser.GetOrganization(issuerName) == DistinguishedNameParser.GetOrganization(nextSubjectName);
			}
			return isConsistent;
		}

		/// <summary>
		/// Finds the leaf element by the certificate's own subject name and requires its common
		/// name and organization to equal the caller's values.
		/// </summary>
		private static bool IsLeafCertificateValid(X509Chain chain, X509Certificate2 certificate, string commonName, string organization)
		{
			X509ChainElement element = chain.ChainElements.FindChainElementBySubject(certificate.SubjectName.Name);
			if (element == null)
			{
				return false;
			}
			if (!MatchesAllStatuses(element.ChainElementStatus, new X509ChainStatusFlags[0]))
			{
				return false;
			}

			return DistinguishedNameParser.GetCommonName(element.Certificate.SubjectName.Name) ==
				commonName && DistinguishedNameParser.GetOrganization(element.Certificate.SubjectName.Name) == organization;
		}

		/// <summary>
		/// Same fallback order as GetAuthorityKeyIdentifier: extension first, then the raw-bytes
		/// reader.
		/// </summary>
		private static string GetSubjectKeyIdentifier(X509Certificate2 certificate)
		{
			string keyId = GetSubjectKeyIdentifierFromExtension(certificate);
			if (keyId != string.Empty)
			{
				return keyId;
			}
			return ReadSubjectKeyIdentifierFromRawData(certificate);
		}

		/// <summary>
		/// Counts statuses whose flag appears in expectedFlags and compares that count with the
		/// number of expected flags. Example: expected {InvalidBasicConstraints,
		/// HasNotSupportedCriticalExtension} with both present gives 2 == 2, true; with only the
		/// first present, 1 != 2, false. A repeated status counts each time it appears.
		/// </summary>
		private static bool MatchesAllStatuses(
			IEnumerable<X509ChainStatus> statuses,
			IEnumerable<X509ChainStatusFlags> expectedFlags)
		{
			int matchCount = 0;
			foreach(X509ChainStatus certificateStatus in statuses)
			{
				if (expectedFlags.Any(f => f == certificateStatus.Status))
				{
					matchCount++;
				}
			}
			return matchCount == expectedFlags.Count();
		}

		/// <summary>
		/// Returns false when key identifiers do not link or when the extras lack a production or
		/// license certificate. It returns true when every element check passes and throws
		/// VerificationException otherwise, so callers must handle both a false result and the
		/// exception.
		/// </summary>
		internal static bool VerifyCertificate(
			X509Certificate2 certificate,
			X509Certificate2Collection extraCertificates,
			string commonName,
			string organization)
		{
			X509Chain chain = new X509Chain();
			// Revocation is not checked, and unknown authorities, invalid basic constraints and
			// invalid policies are tolerated while building. The per-element status checks below
			// decide which statuses are acceptable.
			chain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
			chain.ChainPolicy.VerificationFlags = X509VerificationFlags.IgnoreInvalidBasicConstraints |
				X509VerificationFlags.AllowUnknownCertificateAuthority |
				X509VerificationFlags.IgnoreInvalidPolicy;

			foreach (X509Certificate2 extraCertificate in extraCertificates)
			{
				chain.ChainPolicy.ExtraStore.Add(extraCertificate);
			}

			// The Build result is discarded; validity is judged only from the element statuses and
			// names the chain now holds.
			_ = chain.Build(certificate);
			if (!AreKeyIdentifiersLinked(chain))
			{
				return false;
			}

			// FindBySubjectName matches substrings, and validOnly false keeps expired or otherwise
			// invalid certificates; only the first hit is used below.
			X509Certificate2Collection productionCertificates = extraCertificates.Find(
				X509FindType.FindBySubjectName,
				"Teldevel-Production",
				false);

			if (productionCertificates.Count == 0)
			{
				return false;
			}

			X509Certificate2Collection licenseCertificates = FindLicenseCertificates(extraCertificates);
			if (licenseCertificates.Count == 0)
			{
				return false;
			}

			// && stops at the first failing check, and any failure leads to the exception.
			if (IsRootCertificateValid(chain) && IsProductionCertificateValid(chain, productionCertificates[0].SubjectName.Name) &&
				IsLicenseCertificateValid(chain, licenseCertificates[0].SubjectName.Name) && IsLeafCertificateValid(chain, certificate, commonName, organization) &&
				AreIssuersConsistent(chain))
			{
				return true;
			}
			throw new VerificationException(
				string.Format(
					"Certificate \"{0}\" is not valid",
					DistinguishedNameParser.GetCommonName(certificate.SubjectName.Name)));
		}

		/// <summary>
		/// Same pattern as the leaf check, but with a fixed common name and organization.
		/// </summary>
		private static bool IsProductionCertificateValid(X509Chain chain, string subjectName)
		{
			X509ChainElement element = chain.ChainElements.FindChainElementBySubject(subjectName);
			if (element == null)
			{
				return false;
			}
			if (!MatchesAllStatuses(element.ChainElementStatus, new X509ChainStatusFlags[0]))
			{
				return false;
			}

			return DistinguishedNameParser.GetCommonName(element.Certificate.SubjectName.Name) == "Teldevel-Production" &&
				DistinguishedNameParser.GetOrganization(element.Certificate.SubjectName.Name) == "TELDEVEL-SYSTEMS";
		}

		/// <summary>
		/// Parses rawData back into a certificate to get its public key bytes. It returns the index
		/// just past where those bytes first appear in the encoding, which is where both raw
		/// readers start.
		/// </summary>
		private static int GetPublicKeyEndOffset(byte[] rawData)
		{
			var x509Certificate2 = new X509Certificate2(rawData);
			byte[] publicKey = x509Certificate2.GetPublicKey();
			return IndexOfSubsequence(rawData.AsEnumerable(), publicKey.AsEnumerable()) + publicKey.Length;
		}

		/// <summary>
		/// Uses the framework's typed subject key identifier extension, lowercased so it compares
		/// equal with the hex produced by the other readers.
		/// </summary>
		private static string GetSubjectKeyIdentifierFromExtension(X509Certificate2 certificate)
		{
			foreach (X509Extension extension in certificate.Extensions)
			{
				if (extension is X509SubjectKeyIdentifierExtension)
				{
					return (extension as X509SubjectKeyIdentifierExtension).SubjectKeyIdentifier.ToLower();
				}
			}
			return string.Empty;
		}

		/// <summary>
		/// A substring test on Subject, so every certificate whose subject contains CN=LPK anywhere
		/// is collected, in input order.
		/// </summary>
		private static X509Certificate2Collection FindLicenseCertificates(X509Certificate2Collection certificates)
		{
			var licenseCertificates = new X509Certificate2Collection();
			foreach (X509Certificate2 certificate in certificates)
			{
				if (certificate.Subject.Contains("CN=LPK"))
				{
					licenseCertificates.Add(certificate);
				}
			}
			return licenseCertificates;
		}

		/// <summary>
		/// First skips the element right after the public key (tag byte, one length byte, content),
		/// then expects 130 and reads the same length-prefixed layout as the authority reader.
		/// Example: bytes 0x81, 2, a, b after the key move offset forward by 4.
		/// </summary>
		private static string ReadSubjectKeyIdentifierFromRawData(X509Certificate2 certificate)
		{
			byte[] rawData = certificate.RawData;
			int offset = GetPublicKeyEndOffset(rawData);
			offset += rawData[offset + 1] + 2;
			if (rawData[offset] != 130)
			{
				return "";
			}
			offset++;
			byte length = rawData[offset];
			offset += 2;
			length--;

			return BitConverter.ToString(
					rawData.Skip(offset)
						.Take(length)
						.ToArray())
				.Replace(oldValue: "-", newValue: "")
				.ToLower();
		}
	}

	/// <summary>
	/// Compares the formatted subject name exactly and case-sensitively, returning the first match.
	/// Null means not found, and every caller treats it as failure.
	/// </summary>
	public static class ChainElementExtensions
	{
		public static X509ChainElement FindChainElementBySubject(this X509ChainElementCollection elements, string subjectName)
		{
			foreach (X509ChainElement element in elements)
			{
				if (element.Certificate.SubjectName.Name == subjectName)
				{
					return element;
				}
			}
			return null;
		}
	}

	/// <summary>
	/// Linear scans that return the first matching certificate, or null when none matches.
	/// </summary>
	public static class CertificateCollectionExtensions
	{
		public static X509Certificate2 FindByCommonNameAndOrganization(this
			X509Certificate2Collection certificates,
			string commonName,
			string organization)
		{
			foreach (X509Certificate2 certificate in certificates)
			{
				if (DistinguishedNameParser.GetCommonName(certificate.SubjectName.Name) ==
					commonName && DistinguishedNameParser.GetOrganization(certificate.SubjectName.Name) == organization)
				{
					return certificate;
				}
			}
			return null;
		}

		public static X509Certificate2 FindBySubjectName(this X509Certificate2Collection certificates, string subjectName)
		{
			foreach (X509Certificate2 certificate in certificates)
			{
				if (certificate.SubjectName.Name == subjectName)
				{
					return certificate;
				}
			}
			return null;
		}

		public static X509Certificate2 FindByCommonName(this X509Certificate2Collection certificates, string commonName)
		{
			foreach (X509Certificate2 certificate in certificates)
			{
				if (DistinguishedNameParser.GetCommonName(certificate.SubjectName.Name) == commonName)
				{
					return certificate;
				}
			}
			return null;
		}
	}

	/// <summary>
	/// Reads single attributes from distinguished-name strings. AttributeKeys maps the attribute
	/// names to the keys expected in the string; key lookups are case-sensitive, and the
	/// organizational-unit key is stored as lowercase "ou".
	/// </summary>
	internal class DistinguishedNameParser
	{
		private const string Separator = ",";
		private const string KeyValueSeparator = "=";

		private static readonly System.Collections.Generic.Dictionary<string, string> AttributeKeys;

		internal static string GetOrganization(string distinguishedName)
		{
			return GetAttribute(distinguishedName, "Organization");
		}

		internal static string GetOrganizationUnit(string distinguishedName)
		{
			return GetAttribute(distinguishedName, "OrganizationUnit");
		}

		internal static string GetCountryCode(string distinguishedName)
		{
			return GetAttribute(distinguishedName, "CountryCode");
		}

		internal static string GetCommonName(string distinguishedName)
		{
			return GetAttribute(distinguishedName, "CommonName");
		}

		static DistinguishedNameParser()
		{
			AttributeKeys = new System.Collections.Generic.Dictionary<string, string>();
			AttributeKeys.Add("CountryCode", "C");
			AttributeKeys.Add("Organization", "O");
			AttributeKeys.Add("OrganizationUnit", "ou");
			AttributeKeys.Add("CommonName", "CN");
		}

		/// <summary>
		/// Contains is a cheap substring pre-check that can pass when the key only appears inside
		/// another key or a value ("C" inside "CN"), so the parsed dictionary still decides. A
		/// missing attribute yields empty, never null.
		/// </summary>
		private static string GetAttribute(string distinguishedName, string attributeName)
		{
			if (!distinguishedName.Contains(AttributeKeys[attributeName]))
			{
				return string.Empty;
			}
			System.Collections.Generic.Dictionary<string, string> attributes = ParseDistinguishedName(distinguishedName);
			return attributes.TryGetValue(AttributeKeys[attributeName], out string value) ? value : string.Empty;
		}

		/// <summary>
		/// Splits on commas followed by an even number of double quotes, meaning commas outside
		/// quoted values, then splits each part at its first '=' only. Example: CN=Root, O="A, B"
		/// gives CN → Root and O → "A, B", quotes kept. Each part must contain '=' or keyValue[1]
		/// throws; a repeated key keeps its first value.
		/// </summary>
		private static System.Collections.Generic.Dictionary<string, string> ParseDistinguishedName(string distinguishedName)
		{
			return System.Text.RegularExpressions.Regex
				.Split(distinguishedName, Separator + "(?=(?:[^\"]*\"[^\"]*\")*[^\"]*$)")
				.Select(
					part =>
					{
						string[] keyValue = part.Split(new string[] { KeyValueSeparator }, 2, StringSplitOptions.None);
						return new
						{
							Key = keyValue[0].Trim(),
							Value = keyValue[1].Trim()
						};
					})
				.GroupBy(pair => pair.Key)
				.ToDictionary(group => group.Key, group => group.First().Value);
		}
	}
}
