// Stand-in for the game's JavaScript side. It boots the game's managed loader (Host.csproj) in the .NET
// WebAssembly runtime under Node, answers the SDK's `rennolor` module, and gives each resource a plain
// stand-in of the game's domains: entries that record what is written to them and print the calls
// that the game would answer.
//
//   node stubs/host/host.mjs A.dll [B.dll ...]
import { readFile } from 'node:fs/promises';
import path from 'node:path';
import { fileURLToPath } from 'node:url';

const here = path.dirname(fileURLToPath(import.meta.url));
const framework = path.join(here, 'bin/Release/net10.0/wwwroot/_framework/dotnet.js');

// The domains the SDK names; any other stays missing.
const domainNames = ['core', 'math', 'world', 'players', 'characters', 'ui'];

// Stands for undefined wherever a value comes back from C#.
const undefinedMarker = { rennolorUndefined: true };

// Functions, arrays and errors cross into C# wrapped in plain objects (the runtime would refuse a
// function, and turn an array or an error into a C# value), one wrapper per value.
const wrappers = new WeakMap();
const wrapped = new WeakMap();

// The stand-in's entries and instances: their printed names, and the class each entry constructs.
const labels = new WeakMap();
const classes = new WeakMap();
const roots = new Map();
let instances = 0;

let lastError;
let print = (line) => console.log(line);
let loader;
let callbacks;

/** A JavaScript value on its way into C#. */
function out(value) {
  if (typeof value !== 'function' && !Array.isArray(value) && !(value instanceof Error)) return value;
  let wrapper = wrappers.get(value);
  if (!wrapper) {
    wrapper = { rennolorWrapped: true };
    wrappers.set(value, wrapper);
    wrapped.set(wrapper, value);
  }
  return wrapper;
}

/** A value that came back from C#. */
function inn(value) {
  if (value === undefinedMarker) return undefined;
  return wrapped.get(value) ?? value;
}

const isPromise = (value) => value instanceof Promise;

/** A result on its way into C#: a promise is settled into a record that Bridge.Settle reads. */
function answer(result) {
  if (!isPromise(result)) return out(result);
  return result.then((value) => ({ rennolorValue: out(value) }), (error) => ({ rennolorError: error }));
}

/** Runs a host operation; a throw is kept for lastError and thrown on. */
function guarded(operation) {
  try {
    return answer(operation());
  } catch (error) {
    lastError = error;
    throw error;
  }
}

function show(value) {
  if (value === undefined) return 'undefined';
  if (typeof value === 'function') return 'function';
  if (labels.has(value)) return labels.get(value);
  try {
    return JSON.stringify(value) ?? String(value);
  } catch {
    return String(value);
  }
}

/** The game's record of a call it has no answer for. */
function unanswered(target, name, args) {
  print(`game: ${labels.get(target)}.${name}(${args.map(show).join(', ')})`);
  return undefined;
}

function invoke(target, name, args) {
  if (target[name] === undefined && labels.has(target)) return unanswered(target, name, args);
  return target[name](...args);
}

function construct(type, args) {
  const made = classes.get(type);
  if (!made) return Reflect.construct(type, args);
  print(`game: new ${labels.get(type)}(${args.map(show).join(', ')})`);
  const instance = new made();
  labels.set(instance, `${labels.get(type)}#${++instances}`);
  return instance;
}

function entry(domain, name) {
  const value = {};
  labels.set(value, `${domain}.${name}`);
  classes.set(value, { [name]: class {} }[name]);
  return value;
}

/** A domain gives an entry for every name that begins with a capital letter, and nothing else. */
function domain(name) {
  return new Proxy(Object.create(null), {
    get(entries, key) {
      if (typeof key === 'string' && /^[A-Z]/.test(key) && !(key in entries)) entries[key] = entry(name, key);
      return entries[key];
    },
  });
}

/** A resource's root, holding the domains that the SDK names. */
export function root(resource) {
  if (!roots.has(resource)) roots.set(resource, Object.fromEntries(domainNames.map((name) => [name, domain(name)])));
  return roots.get(resource);
}

const imports = {
  root,
  global: (resource, name) => (name === '__rennolor_undefined' ? undefinedMarker : out(globalThis[name])),
  log: (resource, level, text) => print(`[resource ${resource}] ${level}: ${text}`),
  get: (target, name) => guarded(() => inn(target)[name]),
  set: (target, name, value) => guarded(() => {
    inn(target)[name] = inn(value);
  }),
  invoke: (target, name, args) => guarded(() => invoke(inn(target), name, (args ?? []).map(inn))),
  call: (fn, args) => guarded(() => inn(fn)(...(args ?? []).map(inn))),
  construct: (type, args) => guarded(() => construct(inn(type), (args ?? []).map(inn))),
  lastError: () => out(lastError),
  callback: (resource, id, returnsTask) => out((...args) => (returnsTask
    ? callbacks.DispatchAsync(id, args.map(out)).then(inn)
    : inn(callbacks.Dispatch(id, args.map(out))))),
  newObject: () => ({}),
  newArray: (items) => items.map(inn),
  keys: (target) => Object.keys(inn(target)),
  isArray: (value) => Array.isArray(inn(value)),
  isPromise: (value) => isPromise(inn(value)),
  length: (target) => inn(target).length ?? 0,
  at: (target, index) => out(inn(target)[index]),
  typeOf: (value) => typeof inn(value),
  className: (value) => inn(value)?.constructor?.name ?? '',
  text: (value) => String(inn(value)),
  same: (a, b) => inn(a) === inn(b),
  jsonParse: (text) => out(JSON.parse(text)),
  jsonStringify: (value) => JSON.stringify(inn(value)),
};

/** Starts the runtime once and installs the SDK; `options.print` receives every line the host prints. */
export async function boot(options = {}) {
  if (options.print) print = options.print;
  if (loader) return;
  const { dotnet } = await import(framework);
  const runtime = await dotnet.create();
  runtime.setModuleImports('rennolor', imports);
  loader = (await runtime.getAssemblyExports('Host.dll')).Rennolor.Host.Loader;
  callbacks = (await runtime.getAssemblyExports('Rennolor.dll')).Rennolor.Runtime.Callbacks;
  loader.Install();
}

/** Loads an assembly, from a file or from bytes, as part of a resource. */
export async function load(resource, assembly) {
  loader.Load(resource, typeof assembly === 'string' ? await readFile(assembly) : assembly);
}

/** Starts the resource's scripts and gives their names. */
export const start = (resource) => loader.StartScripts(resource);

export const stop = (resource) => loader.Stop(resource);

if (process.argv[1] === fileURLToPath(import.meta.url)) {
  const files = process.argv.slice(2);
  try {
    await boot();
    for (const [index, file] of files.entries()) {
      await load(index + 1, file);
      print(`started ${path.basename(file)}: ${start(index + 1).join(', ')}`);
    }
  } catch (error) {
    console.error(error.message);
    process.exit(1);
  }
  process.once('beforeExit', () => files.forEach((file, index) => stop(index + 1)));
}
