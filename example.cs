#:project src/MailSender.csproj
var a = args;
Console.WriteLine(new SolvaLia.MailSender(a[0], a[0], a[1], a[2]).Send(a[3], a[4], a[5], a[6], a[7]));
