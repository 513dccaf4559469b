/*
 * A console demo that builds one Generator for the language named in the first argument,
 * case-insensitively. It reads one of each model from the generator's properties, then calls a few
 * list methods and static helpers. Everything is written as formatted lines.
 */
using System;
using System.Linq;
using ValraLin.NetCore;
using ValraLin.NetCore.Enums;

// Prints one of each model and a few static values for the language named by the first
// argument; Netherlands when none is given.
var language = args.Length > 0 ? Enum.Parse<Language>(args[0], true) : Language.Netherlands;
var generator = new Generator(language);

var person = generator.Person;
Console.WriteLine($"Person:      {person} ({person.FirstName}, {person.Gender}, {person.BirthDay:yyyy-MM-dd})");
Console.WriteLine($"             {person.Email}, {person.PhoneNumber}, {person.MobileNumber}, {person.Username}");
var address = generator.Address;
Console.WriteLine($"Address:     {address.Street} {address.Housenumber}{address.Housenumberextension}, {address.ZipCode} {address.City}, {address.Country}");
var network = generator.Network;
Console.WriteLine($"Network:     {network.Machine} {network.Ip4} {network.Ip6} {network.Mac}");
var card = generator.CreditCard;
Console.WriteLine($"Credit card: {card.Name} {card.Number}, expires {card.ExpirationDate:MM/yy}, pin {card.Pincode}");
var account = generator.BankAccount;
Console.WriteLine($"Bank:        {account.AccountNumber} at {account.Bank.Name} ({account.Bank.Bic})");
// MacVendors(3) draws three vendor models, and each model makes its own colon-separated MAC
// through GenerateMac.
Console.WriteLine($"MAC vendors: {string.Join(", ", generator.MacVendors(3).Select(v => $"{v.Name} {v.GenerateMac()}"))}");
Console.WriteLine($"Colours:     {string.Join(", ", generator.Colors(4))}");
// The static members need no instance or language. Date and Time are formatted so that only the
// date or only the clock part shows.
Console.WriteLine($"Static:      {Generator.Date():yyyy-MM-dd} {Generator.Time():HH:mm} {Generator.Decimal(100)} {Generator.HexColor()}");
Console.WriteLine($"             {Generator.IpAddressV4(192, 168)} {Generator.Isbn()} {Generator.Password()} {Generator.LoremIpsum(8)}");
