/*
 * Sends one mail built from command-line arguments and prints the returned result.
 */
#:project src/MailSender.csproj
Console.WriteLine(new SolvaLia.MailSender(args[0], args[0], args[1], args[2]).Send(args[3], args[4], args[5], args[6], args[7]));
