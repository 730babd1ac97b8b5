// The Encryption package's own example (example.cs) and the XOR example (TestEncp.cs), run on
// an object as the host runs scripts; what they print is read back.
using Host;
using SimpleXOREncryption;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class EncryptionTests
	{
		static string[] RunOnObject<T>() where T : Component
		{
			var printed = new StringWriter();
			Engine.Reset();
			Engine.Log = printed;
			Engine.AddScene("Example", () => Kit.Obj("Example").AddComponent<T>());
			Engine.Start();
			Engine.Step();
			Engine.Log = TextWriter.Null;
			return printed.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
		}

		static string After(string[] lines, string prefix) { return lines.Single(l => l.StartsWith(prefix)).Substring(prefix.Length).TrimEnd('\r'); }

		[Fact]
		public void TheEncryptionExampleGetsEachValueBack()
		{
			string[] lines = RunOnObject<example>();
			Assert.NotEqual("Your text to encrypt", After(lines, "Fast Encrypted string:"));
			Assert.Equal("Your text to encrypt", After(lines, "Fast Decrypted string:"));
			Assert.Equal("857", After(lines, "Fast Decrypted int:"));
			Assert.Equal("True", After(lines, "Fast Decrypted bool:"));
			Assert.NotEqual("Your text to encrypt", After(lines, "AES Encrypted:"));
			Assert.Equal("Your text to encrypt", After(lines, "AES Decrypted:"));
			Assert.Equal("Your text to encrypt", After(lines, "Best Decrypted:"));
			Assert.Empty(Engine.Exceptions);
		}

		[Fact]
		public void TheXorExampleScramblesAndTheSameKeyUnscrambles()
		{
			string[] lines = RunOnObject<TestEncp>();
			string scrambled = After(lines, " 1  ");
			Assert.NotEqual("500", scrambled);
			// The unscrambled number is scrambled again: the same text, 500 once unscrambled.
			Assert.Equal(scrambled, After(lines, " 3  "));
			Assert.Equal("500", EncryptorDecryptor.EncryptDecrypt(After(lines, " 3  ")));
			Assert.Empty(Engine.Exceptions);
		}
	}
}
