// Stand-in for the server side of MockExamClient: the three SOAP web services on
// 127.0.0.1:8095 (/SystemManageService.asmx, /MSQBService.asmx, /QuestionManageService.asmx)
// and the scoring server on 127.0.0.1:10001, serving Data/ beside this program.
using MockExamServer;
using SoapCore;

WebApplicationBuilder builder = WebApplication.CreateBuilder(args);
builder.Services.AddSoapCore();
builder.Services.AddSingleton(new Store(Path.Combine(AppContext.BaseDirectory, "Data")));
builder.Services.AddSingleton<SystemManageService>();
builder.Services.AddSingleton<MSQBService>();
builder.Services.AddSingleton<QuestionManageService>();
builder.Services.AddHostedService<ScoringServer>();

WebApplication app = builder.Build();
((IApplicationBuilder)app).UseSoapEndpoint<SystemManageService>("/SystemManageService.asmx", new SoapEncoderOptions(), SoapSerializer.XmlSerializer);
((IApplicationBuilder)app).UseSoapEndpoint<MSQBService>("/MSQBService.asmx", new SoapEncoderOptions(), SoapSerializer.XmlSerializer);
((IApplicationBuilder)app).UseSoapEndpoint<QuestionManageService>("/QuestionManageService.asmx", new SoapEncoderOptions(), SoapSerializer.XmlSerializer);
app.Run(builder.Configuration["Urls"] ?? "http://127.0.0.1:8095");
