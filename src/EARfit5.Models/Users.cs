/*
 * Login credentials and the signed-in user with company details and a token.
 */
using System;
using System.Security;

namespace EARfit5.Models
{
	public sealed class Login
	{
		public string Username { get; set; }
		/// <summary>
		/// SecureString keeps the password out of a plain managed string.
		/// </summary>
		public SecureString Password { get; set; }
	}
	public sealed class User
	{
		public Guid Id { get; set; }
		public string FirstName { get; set; }
		public string LastName { get; set; }
		public string Username { get; set; }
		public Guid CompanyGuid { get; set; }
		public int CompanyId { get; set; }
		public string CompanyName { get; set; }
		public string Token { get; set; }
		public SecureString Password { get; set; }
	}
}
