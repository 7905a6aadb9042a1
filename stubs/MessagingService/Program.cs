/*
 * A stand-in for the messaging service's HTTP API, not the service itself: the real one can't be
 * had here. It keeps one account in memory, started from account.json beside it, reuses the
 * library's request, response and helper classes, and computes every answer from what it is sent.
 * Start: dotnet run --project stubs/MessagingService -- --urls http://127.0.0.1:5080
 */
using System;
using System.IO;
using System.Threading;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;

namespace MessagingService
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            Build(args).Run();
        }

        /// <summary>
        /// Builds the stand-in from the command line (such as --urls) with a fresh account from
        /// account.json. Every request must carry Authorization: ApiKey and the account's key.
        /// </summary>
        public static WebApplication Build(string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);
            var settings = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "account.json"));
            var account = JsonConvert.DeserializeObject<Account>(settings);
            builder.Services.AddSingleton(account);
            var app = builder.Build();

            // One request at a time, so the account needs no locks of its own.
            var gate = new SemaphoreSlim(1);
            app.Use(async (context, next) =>
            {
                if (context.Request.Headers.Authorization != $"ApiKey {account.ApiKey}")
                {
                    context.Response.StatusCode = StatusCodes.Status401Unauthorized;
                    return;
                }

                context.Items[Http.BodyKey] = await new StreamReader(context.Request.Body).ReadToEndAsync();
                await gate.WaitAsync();
                try
                {
                    await next(context);
                }
                catch (StatusException e)
                {
                    context.Response.StatusCode = e.StatusCode;
                }
                finally
                {
                    gate.Release();
                }
            });

            ContactRoutes.Map(app, account);
            SmsRoutes.Map(app, account);
            EmailRoutes.Map(app, account);
            return app;
        }
    }
}
