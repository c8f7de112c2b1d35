// The namespace that HintBase and some Hint scripts import; nothing in it is used.
namespace Ad
{
}
