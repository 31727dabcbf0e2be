/*
 * Starts the GenericService web application inside the test process when the fixture is created
 * and stops it when the fixture is disposed.
 */
using System;

using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Hosting;

namespace Torvoza.Eip.Agent.Controls.Tests
{
    /// <summary>
    /// 在测试进程内启动替身服务器（监听通用服务设置的端口 4624）
    /// </summary>
    public sealed class GenericServiceFixture : IDisposable
    {
        private readonly WebApplication app = GenericService.Program.Build(new string[0]);

        public GenericServiceFixture()
        {
            app.Start();
        }

        public void Dispose()
        {
            app.StopAsync().GetAwaiter().GetResult();
        }
    }
}
